/*
 * Reads and updates a store's firearm consignments. GetInboundConsignments and
 * GetInboundConsignment run one shared query that filters by the service's CompanyId and StoreId
 * and turns each consignment into a report row. PayConsignmentWithCheck marks a consignment paid,
 * records a new inactive payment transaction and copies the consignor payment into the inbound
 * firearm's cost. MoveConsignmentToRegister instead creates a deposit against the consignment's
 * outbound sale transaction and marks the consignment as in the register. Each public method
 * catches exceptions from its work, shows the message and inner exception in a message box, and
 * returns an empty or false result.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Windows;
using TALLARIO.DataLayer;
using AxisCommonModel.Firearms;
using AxisBaseBusinessService.Implementation;
using System.ComponentModel.Composition;
using AxisBusinessService.Interfaces.FirearmServices;
using TALLARIO.DataLayer.Helpers;
using VALSAVEX.Common.Infrastructure.Resources;

namespace AxisBusinessService.Implementation.FirearmServices
{
    [Export(typeof(IInboundConsignmentsBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    
    public partial class InboundConsignmentsBusinessService : BusinessServiceBase, IInboundConsignmentsBusinessService
    {
        /// <summary>
        /// ToList runs the query while the context is still open; a lazy sequence returned here
        /// would be enumerated only after the context is disposed.
        /// </summary>
        public IList<InboundConsignmentsModel> GetInboundConsignments(UIModels.DateRangeModel dateRange)
        {
            using (var context = new TALLARIOEntities())
            {
                try
                {
                    return GetInboundConsignmentsQuery(context, dateRange).ToList();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + ex.InnerException);
                }

                // Reached only after an exception, so callers cannot tell a failure from a range
                // that has no consignments.
                return new List<InboundConsignmentsModel>();
            }

        }

        public InboundConsignmentsModel GetInboundConsignment(long consignmentID)
        {
            using (TALLARIOEntities context = new TALLARIOEntities())
            {
                try
                {
                    // Passing a null dateRange skips date filtering, so only the ID filter
                    // applies. When no row matches, FirstOrDefault returns null, while the catch
                    // path below returns an empty model.
                    return GetInboundConsignmentsQuery(context, null, consignmentID).FirstOrDefault();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + ex.InnerException);
                }

                return new InboundConsignmentsModel();
            }
        }

        /// <summary>
        /// The store's active consignments as report rows, by log number: one consignment when an
        /// ID is given, otherwise those acquired within the date range (all of them when the range
        /// is all dates). A consignment is sold once its item status is "S" (the sale price is its
        /// outbound firearm's), and returned when its outbound transaction is a consignment return.
        /// Runs when enumerated, so the context must still be open.
        /// </summary>
        private IEnumerable<InboundConsignmentsModel> GetInboundConsignmentsQuery(TALLARIOEntities context, UIModels.DateRangeModel dateRange, long? consignmentID = null)
        {
            // Each Include eager-loads a path that the in-memory projection below reads, so those
            // related rows arrive with this one query.
            var query = context.Consignments
                .Include(c => c.FirearmInventory)
                .Include(c => c.InboundFirearmTransaction)
                .Include(c => c.OutboundFirearmTransaction.OutboundFirearms)
                .Include("Customer.CustomerXAddresses.Address")
                .Include("Customer.CustomerXPhones.Phone")
                .Include("Customer.CustomerXEmails.Email")
                .Where(c => c.CompanyID == CompanyId && c.StoreID == StoreId && c.Active);

            // The ID and date filters are independent, so both can apply in the same call.
            if (consignmentID != null)
            {
                query = query.Where(c => c.ConsignmentID == consignmentID);
            }

            if (dateRange != null && !dateRange.AllDates)
            {
                // Copied to locals so the query captures plain date values rather than the
                // dateRange object.
                var startDate = dateRange.StartDate;
                var endDate = dateRange.EndDate;
                // Both bounds are inclusive and compare full DateTime values. For example, an
                // EndDate of 00:00 on a day excludes transactions later that same day.
                query = query.Where(c => c.InboundFirearmTransaction.TransactionDate >= startDate && c.InboundFirearmTransaction.TransactionDate <= endDate);
            }

            // Computed once, outside the projection, and compared with each outbound transaction's
            // trimmed type.
            var consignmentReturn = FirearmTransaction.TranType.CONSRTN.ToString();
            // Filtering and ordering run in the database. AsEnumerable moves the projection into
            // memory, where its null-conditional operators are allowed; expression trees cannot
            // contain them.
            return query.OrderBy(c => c.InventoryNumber).AsEnumerable().Select(c =>
            {
                var firearm = c.FirearmInventory;
                var customer = c.Customer;
                var address = customer?.PreferredAddress;
                var outboundTransaction = c.OutboundFirearmTransaction;
                // The outbound line for this consignment is the active one with the same inventory
                // number. It is null when there is no outbound transaction or no line matches.
                var outbound = outboundTransaction?.OutboundFirearms.FirstOrDefault(o => o.Active && o.InventoryNumber == c.InventoryNumber);
                // Example: an ItemStatus of " s " trims to "s" and matches "S" ignoring case, so
                // IsSold is true and SoldPrice takes the outbound line's Price. Any other status
                // leaves SoldPrice null.
                var isSold = string.Equals(c.ItemStatus?.Trim(), "S", StringComparison.OrdinalIgnoreCase);

                // Missing related rows give fallback values instead of an exception: with no
                // firearm, InventoryNumber is 0; with no inbound transaction, ConsignmentDate is
                // DateTime.MinValue. IsReturned depends only on the outbound type matching
                // CONSRTN, separately from IsSold.
                return new InboundConsignmentsModel
                {
                    InventoryIdentity = c.InventoryNumber,
                    ConsignmentID = (int)c.ConsignmentID,
                    InventoryNumber = (int)(firearm?.InvNbr ?? 0),
                    Manufacturer = firearm?.Manufacturer,
                    Model = firearm?.Model,
                    Type = firearm?.TypeOfAction,
                    Description = firearm?.Description,
                    SerialNumber = firearm?.SerialNumber,
                    GaugeCaliber = firearm?.GaugeCaliber,
                    ConsignmentDate = c.InboundFirearmTransaction?.TransactionDate ?? default(DateTime),
                    LastName = customer?.LastName,
                    FirstName = customer?.FirstName,
                    Address = address?.Address1,
                    City = address?.AddressCity,
                    State = address?.AddressState,
                    Zip = address?.AddressZip,
                    Phone = customer?.PreferredPhone?.PhoneNumber,
                    Email = customer?.PreferredEmail?.EmailAddr,
                    MinPrice = c.MinimumPrice,
                    SalePrice = c.FirearmValue,
                    SoldPrice = isSold ? outbound?.Price : null,
                    IsSold = isSold,
                    IsReturned = string.Equals(outboundTransaction?.TransactionType?.Trim(), consignmentReturn, StringComparison.OrdinalIgnoreCase),
                    DispositionDate = outboundTransaction?.TransactionDate,
                    PaidStatus = (AxisCommonModel.Enums.ConsignmentPaidStatusEnum)c.PaidStatus,
                    PaidDate = c.PaidDate,
                    PaidCheckNumber = c.PaidCheckNumber,
                    FeePctAmt = c.FeePctAmt,
                    ConsignmentType = c.ConsignmentType
                };
            });
        }

        /// <summary>
        /// Update Consignment as paid So we can't pay the same consignment twice. 
        /// </summary>
        /// <param name="consignment"></param>
        public bool PayConsignmentWithCheck(Consignment consignment)
        {
            // Stays false unless the consignment is found and every change saves. A consignment
            // that is not found returns false without any message.
            bool isSuccess = false;
            using (var context = new TALLARIOEntities())
            {
                try
                {
                    Consignment consignmentToUpdate = context.Consignments.FirstOrDefault(x => x.ConsignmentID == consignment.ConsignmentID);

                    if (consignmentToUpdate != null)
                    {
                        // The inbound firearm line is matched by inventory number and the
                        // consignment's inbound transaction number. When there is no match, only
                        // the consignment is updated.
                        var productToUpdate = context.InboundFirearms.FirstOrDefault(
                          x =>
                              x.InventoryNumber == consignmentToUpdate.InventoryNumber &&
                              x.TransactionNumber == consignmentToUpdate.InboundTransactionNumber);
                        // CustomerID.Value throws when the consignment has no customer, and the
                        // catch reports it. Otherwise this saves a new transaction at once, before
                        // the consignment changes below, so that transaction stays stored even if
                        // the later save fails.
                        var transactionID = GetConsignmentTransaction(consignmentToUpdate.CustomerID.Value, context);
                        consignmentToUpdate.PaymentTransactionID = transactionID;
                        // The Paid status, and the date and check number taken from the caller's
                        // object, are what the read query later reports as PaidStatus, PaidDate
                        // and PaidCheckNumber.
                        consignmentToUpdate.PaidStatus = (int)AxisCommonModel.Enums.ConsignmentPaidStatusEnum.Paid;
                        consignmentToUpdate.PaidDate = consignment.PaidDate;
                        consignmentToUpdate.PaidCheckNumber = consignment.PaidCheckNumber;
                        consignmentToUpdate.UpdateCommonFields();

                        if (productToUpdate != null)
                        {
                            // A null Payment sets the cost to 0.
                            productToUpdate.Cost = consignmentToUpdate.Payment ?? 0; //the amount we paid the consignor
                            productToUpdate.UpdateCommonFields();
                        }
                        // One save commits the consignment changes and the inbound firearm changes
                        // together.
                        context.SaveChanges();
                        isSuccess = true;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + ex.InnerException);
                }
            }
            return isSuccess;
        }

        /// <summary>
        /// Creates an inactive, non-taxable transaction in Started status for the consignor,
        /// stamped with the current employee, saves it and returns its ID.
        /// </summary>
        private long GetConsignmentTransaction(int customerID, TALLARIOEntities context)
        {
            var employeeID = ServiceLocator.GetInstance<Axis.Shared.Interfaces.IApplicationSettingsHelper>().GetEmployeeId();

            var transaction = new Transaction { TransTimeStamp = DateTime.Now, CustomerID = customerID, EmployeeID = employeeID, TransactionStatus = AxisConstantLibrary.Enums.TransactionStatusEnum.Started.ToString(), Taxable = false, IsCLXSent = false };
            transaction.SetCommonFields();
            // Assigned after SetCommonFields, so this value stands whatever that call sets.
            transaction.Active = false;

            context.Transactions.Add(transaction);
            // Saved at once, so TransactionID holds the stored key when it is read below.
            context.SaveChanges();

            return transaction.TransactionID;
        }

        /// <summary>
        /// This service moves a consignment to active sales by creating a deposit. 
        /// </summary>
        /// <param name="consignment"></param>
        /// <returns></returns>
        public bool MoveConsignmentToRegister(Consignment consignment, decimal paymentAmount, string depositDescription)
        {
            bool isSuccess = false;

            // Works through the base class's data-access handle and unit of work rather than a new
            // context; ConsignmentToTransaction receives that unit of work's DbContext.
            using (ServiceDataAccessHandle)
            {
                try
                {
                    var context = (TALLARIOEntities)DataServiceUnitOfWork.DataAccessService.DbContext;

                    var consignmentToUpdate = DataServiceUnitOfWork.DataAccessService.GetById<Consignment>(consignment.ConsignmentID);
                    if (consignmentToUpdate != null)
                    {
                        // Common fields are updated before the status changes, and the SaveChanges
                        // below sends all of them.
                        consignmentToUpdate.UpdateCommonFields();
                        //Update Consignment
                        var consignmentDepositID = ConsignmentToTransaction(consignmentToUpdate, context, paymentAmount, depositDescription);

                        // ConsignmentToTransaction has already saved the deposit, so its DepositID
                        // is ready to link here. If it throws, nothing below runs and false is
                        // returned.
                        consignmentToUpdate.DepositID = consignmentDepositID;
                        // The Register status marks this path apart from PayConsignmentWithCheck,
                        // which sets Paid.
                        consignmentToUpdate.PaidStatus = (int)AxisCommonModel.Enums.ConsignmentPaidStatusEnum.Register;
                        consignmentToUpdate.PaidDate = consignment.PaidDate;

                        SaveChanges();
                        isSuccess = true;
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + ex.InnerException);
                }
            }
            return isSuccess;
        }

        /// <summary>
        /// This converts Consignment to a 
        /// deposit/transaction so we can move it to sales.
        /// </summary>
        /// <param name="consignmentToUpdate"></param>
        /// <returns></returns>
        private long ConsignmentToTransaction(Consignment consignmentToUpdate, TALLARIOEntities context, decimal paymentAmount, string depositDescription)
        {
            // The checks run in order, and each failure throws with a message that
            // MoveConsignmentToRegister shows. They are: no consignor, no deposit product (ID 0),
            // no outbound firearm transaction, no firearm transaction row for it, or a null or
            // zero TransactionID on that row.
            if (consignmentToUpdate.CustomerID == null)
            {
                throw new Exception("No Consignee Found");
            }

            // The product ID is only tested for zero here; the deposit does not store it.
            var transferProductID = new AxisDataService.Implementation.ReportServices.ReportDataService().GetDepositProductID(context);

            if (transferProductID == 0)
            {
                throw new Exception("No Deposit Product Found");
            }

            var customerDataService = ResolveDataService<AxisDataService.Interfaces.CustomerAdminService.ICustomerAdminDataService>();
            var customer = customerDataService.GetCustomerById(consignmentToUpdate.CustomerID.Value);


            if (consignmentToUpdate.OutboundFirearmTransaction == null)
            {
                throw new Exception("No Outbound Firearm Transaction Found For Firearm Consignment Sale");
            }

            // The outbound transaction is loaded again through the unit of work by its
            // TransactionNumber, to read its TransactionID.
            var firearmTransaction = DataServiceUnitOfWork.DataAccessService.GetById<FirearmTransaction>(consignmentToUpdate.OutboundFirearmTransaction.TransactionNumber);

            if (firearmTransaction == null)
            {
                throw new Exception("No Firearm Transaction Found For Firearm Consignment Sale");
            }

            var transactionID = firearmTransaction.TransactionID ?? 0;

            if (transactionID == 0)
            {
                throw new Exception("No Transaction Found For Firearm Consignment Sale");
            }

            // The deposit links the caller's amount and description to the consignor and to the
            // outbound sale's transaction.
            var deposit = new Deposits
            {
                CompanyID = CompanyId,
                StoreID = StoreId,
                CustomerID = customer.CustomerID,
                Amount = paymentAmount,
                Description = depositDescription,
                TransactionID = transactionID,
                Active = true
            };

            deposit.SetCommonFields();
            DataServiceUnitOfWork.DataAccessService.Add(deposit);

            // Saved before returning, so DepositID holds the stored key.
            SaveChanges();

            return deposit.DepositID;
        }
    }
}
