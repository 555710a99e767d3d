/*
 * Reads and updates point-of-sale transaction data, with every query limited to the CompanyId and
 * StoreId supplied by DataServiceBase. The first-transaction lookup and the deactivation method
 * work through the shared DataAccessService, while both void-report methods open their own
 * TALLARIOEntities context per call. GetVoidedTransactions merges voided transactions and voided
 * outbound firearms into one list of summary rows. For firearm rows it stores the
 * OutboundFirearmID as TransactionId and sets IsVoidedFirearm, so a caller can pass both values
 * back to GetVoidedTransactionDetails to get the matching detail rows.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data.Entity;
using System.Linq;
using FenveNor.Services.Core;
using TALLARIO.DataLayer;
using AxisBaseDataLayer;
using AxisBaseDataService.Implementation;
using AxisBaseDataService.Interfaces;
using AxisBusinessService.Model.Report;
using AxisDataService.Interfaces.TransactionDataServices;
using Microsoft.Practices.ServiceLocation;
using System.Collections.ObjectModel;

namespace AxisDataService.Implementation.TransactionServices
{
    /// <summary>
    /// MEF exports this as ITransactionDataService, and NonShared gives each import its own
    /// instance rather than a shared one.
    /// </summary>
    [Export(typeof(ITransactionDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class TransactionDataService : DataServiceBase, ITransactionDataService, IDataServiceInitialize
    {
        /// <summary>
        /// This is an explicit interface implementation, so it can only be called through
        /// ITransactionDataService. The ascending TransTimeStamp sort makes FirstOrDefault return
        /// the earliest active transaction for this store, or null when there is none.
        /// </summary>
        Transaction ITransactionDataService.GetFirstSystemTransaction()
        {
            return DataAccessService.All<Transaction>().Where(
                t => t.CompanyID == CompanyId
                     && t.StoreID == StoreId
                     && t.Active)
                .OrderBy(x => x.TransTimeStamp).FirstOrDefault();
        }

        /// <summary>
        /// Update active to false for given set of transaction detail ids
        /// </summary>
        /// <param name="transactionDetailIds">list of transaction detail ids</param>
        public void SetTransactionDetailsToInactive(IEnumerable<long> transactionDetailIds)
        {
            // Contains on the id list becomes a set filter in the query. ToList loads the matching
            // rows before the loop changes them. Ids that are already inactive, belong to another
            // store or do not exist are skipped, and duplicate ids change nothing.
            foreach (TransactionDetail td in DataAccessService.All<TransactionDetail>().Where(x => x.Active == true && x.StoreID == StoreId && x.CompanyID == CompanyId && transactionDetailIds.Contains(x.TransactionDetailID)).ToList())
            {
                td.Active = false;
            }
            // One SaveChanges after the loop writes all the flag changes together. It is still
            // called when nothing matched, for example with an empty id list.
            DataAccessService.SaveChanges();
        }

        /// <summary>
        /// Builds one summary row per voided transaction or voided outbound firearm inside the
        /// window, ordered by the time of the void.
        /// </summary>
        public ObservableCollection<VoidedTransactionsModel> GetVoidedTransactions(DateTime startDate, DateTime endDate)
        {
            // The context is disposed when the method returns, so every navigation property used
            // below must be read inside this block.
            using (TALLARIOEntities db = new TALLARIOEntities())
            {
                ObservableCollection<VoidedTransactionsModel> voidedTransactions = new ObservableCollection<VoidedTransactionsModel>();

                // Status "V" is matched after trimming and upper-casing, so " v" also counts. Both
                // date bounds are strict: a transaction stamped exactly at startDate or endDate is
                // left out.
                List<Transaction> transactions = db.Transactions.Where(tx =>
                        tx.Active
                        && tx.CompanyID == CompanyId
                        && tx.StoreID == StoreId
                        && tx.TransactionStatus.Trim().ToUpper().Equals("V")
                        && tx.VoidTimeStamp.HasValue
                        && tx.TransTimeStamp > startDate
                        && tx.TransTimeStamp < endDate).ToList();

                foreach (Transaction tx in transactions)
                {
                    // Names are trimmed and the employee is formatted as "Last, First". Customer
                    // and Employee are not eager-loaded in this query.
                    VoidedTransactionsModel voidedTransaction = new VoidedTransactionsModel
                    {
                        TransactionDateTime = tx.TransTimeStamp,
                        MachineId = tx.UpdateMachineName,
                        TransactionId = tx.TransactionID,
                        Total = tx.Total,
                        LastName = tx.Customer.LastName.Trim(),
                        FirstName = tx.Customer.FirstName.Trim(),
                        Employee = tx.Employee.LastName.Trim() + ", " + tx.Employee.FirstName.Trim()
                    };

                    // The voiding employee is looked up separately for each transaction. It must
                    // be active and in the same store; otherwise the column becomes an empty
                    // string.
                    Employee voidEmployee = db.Employees.FirstOrDefault(ep =>
                        ep.Active
                        && ep.CompanyID == CompanyId
                        && ep.StoreID == StoreId
                        && ep.EmployeeID == tx.VoidEmployeeID);
                    if (voidEmployee != null)
                    {
                        voidedTransaction.VoidEmployee = voidEmployee.LastName.Trim() + ", " + voidEmployee.FirstName.Trim();
                    }
                    else
                    {
                        voidedTransaction.VoidEmployee = string.Empty;
                    }

                    // The manager lookup follows the same rules as the employee lookup, but uses
                    // VoidManagerID.
                    Employee voidManager = db.Employees.FirstOrDefault(ep =>
                        ep.Active
                        && ep.CompanyID == CompanyId
                        && ep.StoreID == StoreId
                        && ep.EmployeeID == tx.VoidManagerID);
                    if (voidManager != null)
                    {
                        voidedTransaction.VoidManager = voidManager.LastName.Trim() + ", " + voidManager.FirstName.Trim();
                    }
                    else
                    {
                        voidedTransaction.VoidManager = string.Empty;
                    }

                    // The query above only returns rows that have a void timestamp, so
                    // VoidedDateTime is taken from it.
                    if (tx.VoidTimeStamp.HasValue)
                    {
                        voidedTransaction.VoidedDateTime = tx.VoidTimeStamp.Value;
                    }
                    else
                    {
                        tx.VoidTimeStamp = null;
                    }

                    voidedTransactions.Add(voidedTransaction);
                }

                // Voided firearms come from OutboundFirearms instead, and a null Voided flag
                // counts as not voided. The window here uses UpdateDateTime, not the transaction
                // time. The string Includes eager-load each detail's transaction with its customer
                // and employee, plus the firearm's taxes.
                List<OutboundFirearm> outboundFirearms = db.OutboundFirearms.Include("TransactionDetails.Transaction.Customer").Include("TransactionDetails.Transaction.Employee").Include("OutboundFirearmTaxes")
                .Where(o =>
                    (o.Voided ?? false)
                    && o.CompanyID == CompanyId
                    && o.StoreID == StoreId
                    && o.UpdateDateTime > startDate
                    && o.UpdateDateTime < endDate).ToList();

                foreach (var outbound in outboundFirearms)
                {
                    // Only the first linked transaction detail is used. Its parent transaction
                    // supplies the sale date, customer and selling employee.
                    var tx = outbound.TransactionDetails.FirstOrDefault().Transaction;

                    // The user who last updated the firearm is treated as the person who voided
                    // it. Unlike the lookups above, this one does not require the employee to be
                    // active.
                    Employee ep = db.Employees.FirstOrDefault(e => e.CompanyID == CompanyId && e.StoreID == StoreId && e.EmployeeID == outbound.UpdateUserID);

                    // An updater that cannot be found gives an empty name.
                    var voidedUser = ep != null ? ep.LastName.Trim() + ", " + ep.FirstName.Trim() : "";
                    // TransactionId holds the OutboundFirearmID here, and IsVoidedFirearm marks
                    // the row so the details method reads it that way. The same updater name fills
                    // both VoidEmployee and VoidManager.
                    VoidedTransactionsModel voidedFirTransaction = new VoidedTransactionsModel
                    {
                        TransactionDateTime = tx.TransTimeStamp,
                        VoidedDateTime = outbound.UpdateDateTime,
                        MachineId = outbound.UpdateMachineName,
                        TransactionId = outbound.OutboundFirearmID,
                        Total = outbound.PriceChargedPlusSTax,
                        LastName = tx.Customer.LastName.Trim(),
                        FirstName = tx.Customer.FirstName.Trim(),
                        Employee = tx.Employee.LastName.Trim() + ", " + tx.Employee.FirstName.Trim(),
                        VoidEmployee = voidedUser,
                        VoidManager = voidedUser,
                        IsVoidedFirearm=true,
                    };
                    voidedTransactions.Add(voidedFirTransaction);
                }

                // Both sources are sorted together by VoidedDateTime in ascending order. OrderBy
                // is stable, so when void times tie, transaction rows stay ahead of firearm rows.
                return new ObservableCollection<VoidedTransactionsModel>(voidedTransactions.OrderBy(t => t.VoidedDateTime));
            }
        }


        /// <summary>
        /// isVoidedFirearm decides what transactionId means: an OutboundFirearmID when true, a
        /// TransactionID when false. This matches the TransactionId and IsVoidedFirearm values on
        /// the summary rows.
        /// </summary>
        public ObservableCollection<VoidedTransactionDetailModel> GetVoidedTransactionDetails(long transactionId,bool isVoidedFirearm)
        {
            using (TALLARIOEntities db = new TALLARIOEntities())
            {
                ObservableCollection<VoidedTransactionDetailModel> voidedTransactionDetails = new ObservableCollection<VoidedTransactionDetailModel>();

                // get details
                if(isVoidedFirearm)
                {
                    // In the firearm case, only the first detail that references this outbound
                    // firearm in the store is used, with no Active filter. The result therefore
                    // has at most one row.
                    TransactionDetail transactionDetail2 = db.TransactionDetails.Include(n => n.OutboundFirearm)
                                                                                .Include(n => n.OutboundFirearm.FirearmInventory)
                                                                                .Include(n => n.OutboundFirearm.FirearmInventory.InboundFirearms).FirstOrDefault(td => td.OutboundFirearmID == transactionId &&
                                                                                 td.CompanyID == CompanyId &&
                                                                                 td.StoreID == StoreId);

                    // Every column is copied from the detail's RelatedInfo, the same way as in the
                    // non-firearm branch.
                    VoidedTransactionDetailModel voidTransactionDetail = new VoidedTransactionDetailModel
                    {
                        Department = transactionDetail2.RelatedInfo.TransDetInfoDepartment,
                        Manufacturer =transactionDetail2.RelatedInfo.TransDetInfoManufacturer,
                        Item = transactionDetail2.RelatedInfo.TransDetInfoItem,
                        ProductUpc = transactionDetail2.RelatedInfo.TransDetInfoProductUPC,
                        ItemDescription = transactionDetail2.RelatedInfo.TransDetInfoShortDescription,
                        SoldPrice = transactionDetail2.RelatedInfo.TransDetInfoPriceCharged,
                        RetailPrice = transactionDetail2.RelatedInfo.TransDetInfoRegularPrice
                    };

                    voidedTransactionDetails.Add(voidTransactionDetail);
                }
                else
                {
                    // In the non-firearm case, all active details of the transaction are loaded in
                    // one query. The related purchase, return, firearm, order, layaway, payment
                    // and paid-out records are eager-loaded so they are available before the
                    // context is disposed.
                    List<TransactionDetail> transactionDetails = db.TransactionDetails.Include(n => n.ProductPurchase)
                                                                                .Include(n => n.ProductPurchase.ProductPurchaseTaxes)
                                                                                .Include(n => n.ProductPurchase.Product)
                                                                                .Include(n => n.ProductReturn)
                                                                                .Include(n => n.ProductReturn.ProductReturnTaxes)
                                                                                .Include(n => n.ProductReturn.Product)
                                                                                .Include(n => n.OutboundFirearm)
                                                                                .Include(n => n.OutboundFirearm.OutboundFirearmTaxes)
                                                                                .Include(n => n.OutboundFirearm.FirearmInventory)
                                                                                .Include(n => n.WorkOrderPayment)
                                                                                .Include(n => n.WorkOrderPayment.WorkOrder)
                                                                                .Include(n => n.SpecialOrderPayment)
                                                                                .Include(n => n.SpecialOrderPayment.SpecialOrder)
                                                                                .Include(n => n.LayawayPayment)
                                                                                .Include(n => n.LayawayPayment.Layaway)
                                                                                .Include(n => n.AccountPayment)
                                                                                .Include(n => n.PaidOut)
                                                                                .Include(n => n.InboundFirearm)
                                                                                .Include(n => n.InboundFirearm.FirearmInventory)
                                                                                .Include(n => n.OutboundFirearm)
                                                                                .Include(n => n.OutboundFirearm.FirearmInventory)
                                                                                .Include(n => n.OutboundFirearm.FirearmInventory.InboundFirearms)
                                                                                .Where(td => td.TransactionID == transactionId &&
                                                                                             td.CompanyID == CompanyId &&
                                                                                             td.StoreID == StoreId &&
                                                                                             td.Active).ToList();

                    // Each detail becomes one row, in the order the query returns them. If no
                    // active details match, the collection stays empty.
                    foreach (var transactionDetail in transactionDetails)
                    {
                        VoidedTransactionDetailModel voidTransactionDetail = new VoidedTransactionDetailModel
                        {
                            Department = transactionDetail.RelatedInfo.TransDetInfoDepartment,
                            Manufacturer =transactionDetail.RelatedInfo.TransDetInfoManufacturer,
                            Item = transactionDetail.RelatedInfo.TransDetInfoItem,
                            ProductUpc = transactionDetail.RelatedInfo.TransDetInfoProductUPC,
                            ItemDescription =transactionDetail.RelatedInfo.TransDetInfoShortDescription,
                            SoldPrice =transactionDetail.RelatedInfo.TransDetInfoPriceCharged,
                            RetailPrice =transactionDetail.RelatedInfo.TransDetInfoRegularPrice
                        };

                        voidedTransactionDetails.Add(voidTransactionDetail);
                    }
                }
                // The collection is returned after the context is disposed, so the rows only hold
                // the values copied from RelatedInfo.
                return voidedTransactionDetails;
            }
        }
    }
}
