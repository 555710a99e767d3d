/*
 * Builds figures for a store's sales tax and sales reports from the TALLARIOEntities model. The
 * layaway method splits layaways into two groups, those paid off in the period and those created
 * in it with payments but not yet completed. It sums price and tax for each group and writes the
 * results into the SalesTaxTempVariables object it was given. Smaller helpers load tax rates, sum
 * product totals, name payment types and list the registers used in a date range.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using System.Transactions;
using Axis.Shared.Common.Enums;
using Axis.Shared.Common.Helpers;
using AxisConstantLibrary;
using AxisDataService.Interfaces.ReportServices;
using TALLARIO.DataLayer;
using TALLARIO.DataLayer.QueryFilters;
using LinqKit;
using LinqKit.Core;

namespace AxisDataService.Implementation.ReportServices
{
    public partial class ReportDataService : BaseReportingDataService, IReportDataService
    {
        /// <summary>
        /// Passing a null registerName includes every register; otherwise only layaways whose
        /// UpdateMachineName matches it are counted. The same sttv instance is changed in place and
        /// then returned.
        /// </summary>
        public SalesTaxTempVariables GetSalesTaxLayawayInfo(TALLARIOEntities db, DateTime startDate, DateTime endDate, SalesTaxTempVariables sttv,
          string registerName = null)
        {
            sttv.LayawayDisplayInfo = GetLayawayTaxDueAtInception(db);

            /* layaways that are completed that have been consumated to contain a payment */
            var completedCompletedOrder = db.Layaways.AsExpandable()
                                           .Where(x => registerName == null || x.UpdateMachineName == registerName)
                                           .Where(LayawayFilters.IsCompleted
                                           .And(LayawayFilters.HasPayments)
                                           .And(LayawayFilters.PaidOffBetween(startDate, endDate)));

            // The taxable and exempt filters are applied to the same base query, so each sum below
            // runs as its own database query when it is read.
            var completedTaxableOrder = completedCompletedOrder.Where(LayawayFilters.OnCompletedTaxableTransaction);
            var completedTaxExemptOrder = completedCompletedOrder.Where(LayawayFilters.OnCompletedTaxExemptTransaction);

            // Only active detail lines count toward the sums.
            var taxablePurchases = completedTaxableOrder.SelectMany(layaway => layaway.LayawayDetails)
                .Where(BaseFilters<LayawayDetail>.IsActive);
            var exemptPurchases = completedTaxExemptOrder.SelectMany(layaway => layaway.LayawayDetails)
                .Where(BaseFilters<LayawayDetail>.IsActive);

            // DefaultIfEmpty(0) makes the Sum return 0 when no rows match, because in LINQ to
            // Entities a SQL SUM over no rows comes back as NULL.
            sttv.LayawayCompletedTotal = taxablePurchases.Select(layawaydetails => layawaydetails.PriceCharged).DefaultIfEmpty(0).Sum();
            // A detail line counts as taxable when it has at least one LayawayDetailTaxes row; its
            // full PriceCharged is added once, however many tax rows it has.
            sttv.LayawayCompletedTaxable = taxablePurchases.Where(layawayDetail => layawayDetail.LayawayDetailTaxes.Any()).Select(layawaydetails => layawaydetails.PriceCharged).DefaultIfEmpty(0).Sum();
            // Adds every tax row of every taxable-order line, so a line taxed at two rates adds
            // both amounts.
            sttv.LayawayCompletedTaxCollected = taxablePurchases.SelectMany(layawayDetail => layawayDetail.LayawayDetailTaxes).Select(layawayTaxes => layawayTaxes.TaxAmount).DefaultIfEmpty(0).Sum();

            // Derived rather than queried: if the total is 100 and the taxable part is 60, the
            // non-taxable part is 40.
            sttv.LayawayCompletedNonTaxable = sttv.LayawayCompletedTotal - sttv.LayawayCompletedTaxable;

            sttv.LayawayCompletedExempt = exemptPurchases.Select(layawaydetails => layawaydetails.PriceCharged).DefaultIfEmpty(0).Sum();

            /* layaways created in the period that have payments but are not completed */
            var createdCompletedOrder = db.Layaways.AsExpandable()
                                         .Where(x => registerName == null || x.UpdateMachineName == registerName)
                                         .Where(LayawayFilters.HasPayments.AndNot(LayawayFilters.IsCompleted)
                                         .And(LayawayFilters.CreatedBetween(startDate, endDate)));

            // Uses the same taxable and exempt filters as the completed group, this time on
            // layaways created in the period that have payments and are not completed.
            var createdTaxableOrder = createdCompletedOrder.Where(LayawayFilters.OnCompletedTaxableTransaction);
            var createdTaxExemptOrder = createdCompletedOrder.Where(LayawayFilters.OnCompletedTaxExemptTransaction);

            var taxablePurchasesCreated = createdTaxableOrder.SelectMany(layaway => layaway.LayawayDetails)
                .Where(BaseFilters<LayawayDetail>.IsActive);
            var exemptPurchasesCreated = createdTaxExemptOrder.SelectMany(layaway => layaway.LayawayDetails)
                .Where(BaseFilters<LayawayDetail>.IsActive);

            sttv.LayawayCreatedTotal = taxablePurchasesCreated.Select(layawaydetails => layawaydetails.PriceCharged).DefaultIfEmpty(0).Sum();
            sttv.LayawayCreatedTaxable = taxablePurchasesCreated.Where(layawayDetail => layawayDetail.LayawayDetailTaxes.Any()).Select(layawaydetails => layawaydetails.PriceCharged).DefaultIfEmpty(0).Sum();
            sttv.LayawayCreatedTaxCollected = taxablePurchasesCreated.SelectMany(layawayDetail => layawayDetail.LayawayDetailTaxes).Select(layawayTaxes => layawayTaxes.TaxAmount).DefaultIfEmpty(0).Sum();

            // Same subtraction as for completed layaways, this time over the lines of created
            // layaways.
            sttv.LayawayCreatedNontaxable = sttv.LayawayCreatedTotal - sttv.LayawayCreatedTaxable;

            sttv.LayawayCreatedExempt = exemptPurchasesCreated.Select(layawaydetails => layawaydetails.PriceCharged).DefaultIfEmpty(0).Sum();

            return sttv;
        }

        /// <summary>
        /// Eagerly loads TaxType so callers can read it without another query. Rates are limited to
        /// this service's CompanyId and StoreId, and rates whose type has IsSystem set are left
        /// out.
        /// </summary>
        private List<TaxRate> GetAllTaxRates(TALLARIOEntities context)
        {
            return context.TaxRates.Include(x => x.TaxType).Where(tr => tr.CompanyID == CompanyId && tr.StoreID == StoreId && tr.TaxType.IsSystem == false).ToList();
        }

        private bool IsTaxActive(TALLARIOEntities context, int TaxTypeID)
        {
            // Returns false when no tax type has this ID, because FirstOrDefault on a bool yields
            // its default.
            return context.TaxTypes.Where(tt => tt.TaxTypeID == TaxTypeID).Select(tt => tt.Active).FirstOrDefault();
        }

        private IEnumerable<ProductTotalsDTO> GetProductTotalsSummed(DateTime startDate, DateTime endDate, TALLARIOEntities db)
        {
             // Rows without a ProductID are dropped, and the rest are grouped per product.
             return from n in GetProductTotals(startDate, endDate, db).Where(t => t.ProductID != null)
                        .GroupBy(n => n.ProductID)
                 select
                     new ProductTotalsDTO
                     {
                         RegularPrice = n.Sum(p => p.RegularPrice),
                         ProductID = n.Key, 
                         QtySold = n.Count(p => p.Price>= 0) - n.Count(p=>p.Price<0), 
                         COGS = n.Sum(p => p.Cost),
                         Sales = n.Sum(p => p.Price),
                         QtyforAvgCalc = n.Count(p => p.Price >= 0), 
                         SalesforAvgCalc = n.Where(p => p.Price >= 0).Sum(p => p.Price)
                     };
        }

        private string GetPaymentName(int paymentType)
        {
            // Maps a numeric payment type code to its display name. Any code not listed here
            // returns an empty string.
            switch (paymentType)
            {
                case 1:
                    return "Cash";
                case 4:
                    return "Check";
                case 7:
                    return "Visa";
                case 3:
                    return "Debit";
                case 5:
                    return "Gift Cards Redeemed";
                case 6:
                    return "House Account";
                case 8:
                    return "MasterCard";
                case 9:
                    return "Amex";
                case 10:
                    return "Discover";
                case 11:
                    return "Money Order";
                case 2:
                    return "Other Cards";
                case 14:
                    return "Prepaid";
                case 15:
                    return "Web Deposit";
                case 16:
                    return "Used Gun Credit";
                    default:
                    return "";
            }
        }

        //User Defined Payment Types
        private string GetUserDefinedPaymentName(TALLARIOEntities context, int? userDefinedID)
        {
            // Returns null when no user-defined payment type has this ID.
            return context.PaymentTypeUserDefineds.Where(defined => defined.PaymentTypeUserDefinedID == userDefinedID).Select(defined => defined.PmntType).FirstOrDefault();
        }

        /// <summary>
        /// The all register names used for time period.
        /// </summary>
        /// <param name="startDate">
        /// The start date.
        /// </param>
        /// <param name="endDate">
        /// The end date.
        /// </param>
        /// <returns>
        /// The <see cref="Dictionary"/>.
        /// </returns>
        public Dictionary<string, string> GetRegisterNamesUsedForTimePeriod(DateTime startDate, DateTime endDate)
        {
            // Opens its own context and disposes it, unlike the helpers above, which take one from
            // the caller.
            using (var context = new TALLARIOEntities())
            {
                var result = new Dictionary<string, string>();

                // Only active transactions with status "C" are counted, and both ends of the date
                // range are inclusive. Machine names are de-duplicated and sorted, so entries are
                // added in alphabetical order of machine name.
                foreach (var register in (from x in context.Transactions
                                          where x.Active && x.TransactionStatus == "C"
                                                && x.TransTimeStamp >= startDate && x.TransTimeStamp <= endDate
                                          select x.UpdateMachineName).Distinct().OrderBy(x => x).ToList())
                {
                    // get the logical/display RB name
                    var rbName = VALSAVEX.Common.Infrastructure.Resources.HelperFunctions.GetLogicalMachineName(register, this.CompanyId, this.StoreId)
                        ?? register;

                    // The key is the logical display name, or the raw machine name when the lookup
                    // returns null. The value is always the raw machine name, which the layaway
                    // method takes as its registerName filter.
                    result.AddRange(new Dictionary<string, string> { { rbName, register } });
                }

                return result;
            }
        }
    }

    
}
