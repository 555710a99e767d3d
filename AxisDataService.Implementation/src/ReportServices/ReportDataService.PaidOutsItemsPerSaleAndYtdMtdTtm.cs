/*
 * Builds report figures from the TALLARIO entity model, mostly scoped to the current CompanyId and
 * StoreId: cash paid-out totals, one row per sale for items-per-sale reporting, a few single-value
 * lookups, and per-product sales over year, month, trailing-twelve-month and prior-year windows.
 * Methods that take a context leave its lifetime to the caller, while GetProductYtdMtdTtmSummed
 * opens and disposes its own. Quantities in the sales rollups are row counts, with negative
 * amounts subtracting one per row as returns.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using LinqKit;

using Axis.Shared.Interfaces.Enums;
using Axis.Enterprise.DIContainer;
using Axis.Shared.Common.Helpers;
using Axis.Shared.Common;

using AxisDataService.Interfaces;
using AxisDataService.Implementation.ReportServices;
using AxisDataService.Interfaces.ReportServices;

using AxisBaseDataService.Implementation;
using AxisBaseDataService.Interfaces;

using TALLARIO.DataLayer;

using AxisCommonModel.Reports;
using AxisBusinessService.Model.Report;

namespace AxisDataService.Implementation.ReportServices
{
    public partial class ReportDataService : BaseReportingDataService, IReportDataService, IDataService, IDataServiceInitialize
    {
        /// <summary>
        /// Covers only completed ("C") transactions that are active, with active detail rows, in
        /// the half-open range [startDate, endDate). A null registerName includes every register;
        /// otherwise only transactions whose UpdateMachineName matches are used.
        /// </summary>
        public SectionDetails GetPaidOutValues(TALLARIOEntities db, DateTime startDate, DateTime endDate, string registerName = null)
        {
            string cashTypeString = PaymentTypeEnum.Cash.ToString().ToUpper();
            var paidOutTransactions = db.TransactionDetails
                .Where(td => td.CompanyID == CompanyId && td.StoreID == StoreId
                    && td.Active
                    && td.Transaction.TransTimeStamp >= startDate && td.Transaction.TransTimeStamp < endDate
                    && td.Transaction.TransactionStatus == "C"
                    && td.Transaction.Active
                    && td.PaidOutID.HasValue
                    && td.PaidOut.PaymentType == cashTypeString
                    && (registerName == null || td.Transaction.UpdateMachineName == registerName))
                .Select(td => td.PaidOut);
            // Count and Sum each evaluate the query separately. DefaultIfEmpty(0) keeps
            // TotalAmount at 0 when no paid-out matches.
            return new SectionDetails
            {
                TotalCount = paidOutTransactions.Count(x => x.PaymentType == cashTypeString),
                TotalAmount = paidOutTransactions
                .Where(x => x.PaymentType == cashTypeString).Select(x => x.Amount).DefaultIfEmpty(0).Sum()
            };
        }


        /// <summary>
        /// The projection is not materialized here, so it runs when the caller enumerates the
        /// result.
        /// </summary>
        public IEnumerable<ItemsPerSaleReportUIModel> GetItemsPerSale(DateTime startDate, DateTime endDate, TALLARIOEntities db)
        {

            var transactionTotals = GetTransactionTotals(startDate, endDate, db);

            // Counts distinct transaction IDs across all rows and copies that one total onto every
            // output row, so a transaction split across salespeople or employees still counts
            // once.
            var actualTrxCount = transactionTotals.GroupBy(x => x.TransactionID).Distinct().Count();

            // Register falls back to "Backoffice" whenever the group's first row has a
            // TransactionType. QtySold counts rows rather than units. Each row whose own kind of
            // sales (firearm or non-firearm) is non-negative adds one, and each negative row
            // subtracts one, so rows of 20, 0 and -20 give 2 - 1 = 1.
            return transactionTotals.GroupBy(t => new { t.TransactionID, t.SalesPersonID, t.EmployeeID }).Select(alltrans => new ItemsPerSaleReportUIModel
            {
                TransactionID = alltrans.Key.TransactionID,
                SalesPersonID = alltrans.Key.SalesPersonID,
                Register = !alltrans.First().TransactionType.HasValue ? alltrans.First().Register : "Backoffice",
                QtySold = alltrans.Count(p => p.IsFirearmTransaction && p.FirearmSales >= 0 || !p.IsFirearmTransaction && p.NonFirearmSales >= 0) - alltrans.Count(p => p.IsFirearmTransaction && p.FirearmSales < 0 || !p.IsFirearmTransaction && p.NonFirearmSales < 0),
                NonFirearmCOGS = alltrans.Select(p => p.NonFirearmCOGS).DefaultIfEmpty(0).Sum(),
                FirearmCOGS = alltrans.Select(p => p.FirearmCOGS).DefaultIfEmpty(0).Sum(),
                NonFirearmSales = alltrans.Select(p => p.NonFirearmSales).DefaultIfEmpty(0).Sum(),
                FirearmSales = alltrans.Select(p => p.FirearmSales).DefaultIfEmpty(0).Sum(),
                HasFirearmTransaction = alltrans.Any(x => x.IsFirearmTransaction),
                TransactionDate = alltrans.First().TransactionDate,
                UniqueProductCount = alltrans.Select(x => x.ProductID).Distinct().Count(),
                ActualTransactionCount = actualTrxCount,
                EmployeeID = alltrans.Select(x => x.EmployeeID).FirstOrDefault()
            });
        }

        /// <summary>
        /// The lookup is not scoped to a company or store. It returns 0 when no DEPOSIT type
        /// exists, because FirstOrDefault on a long yields its default.
        /// </summary>
        private static long GetDepositPaymentID(TALLARIOEntities context)
        {
            return context.PaymentTypes
                .Where(n => n.PmntType == "DEPOSIT")
                .Select(n => n.PaymentTypeID)
                .FirstOrDefault();
        }

        /// <summary>
        /// Returns null when the ID has no tax type in this company and store.
        /// </summary>
        private string GetTaxIDName(TALLARIOEntities context, int TaxTypeID)
        {
            return context.TaxTypes.Where(tt => tt.TaxTypeID == TaxTypeID && tt.CompanyID == CompanyId && tt.StoreID == StoreId).Select(tt => tt.TaxTypeValue).FirstOrDefault();
        }

        /// <summary>
        /// Matches StoreId against CompanyStoreID and yields false when that store row is missing.
        /// </summary>
        private bool GetLayawayTaxDueAtInception(TALLARIOEntities context)
        {
            return context.CompanyStores.Where(x => x.CompanyID == CompanyId && x.CompanyStoreID == StoreId).Select(x => x.LayawayTaxDueAtInception).FirstOrDefault();
        }

        public IEnumerable<ProductYtdMtdTtmModel> GetProductYtdMtdTtmSummed(DateTime endDate)
        {
            DateTime ytdStart = DateUtilities.StartOfYear(endDate);
            DateTime mtdStart = DateUtilities.StartOfMonth(endDate);
            // TTM begins at the start of the day one year before endDate.
            DateTime ttmStart = endDate.AddYears(-1).BeginningOfDay();
            // PY is the whole previous calendar year and the earliest window, so pyStart bounds
            // the single fetch below. For an endDate in March of year N, YTD starts at the start
            // of N, MTD at the start of March, TTM on the same day in N-1, and PY spans N-1.
            DateTime pyStart = ytdStart.AddYears(-1);
            using (var context = new TALLARIOEntities())
            {
                // Only the fetch caps dates at endDate; each window applies just its lower bound,
                // and PY also stops at ytdStart. Zero-price rows count as sold. ToList runs inside
                // the using block so rows are read before the context is disposed.
                return GetProductTotals(pyStart, endDate, context)
                    .Where(t => t.ProductID.HasValue)
                    .GroupBy(n => n.ProductID)
                    .Select(n => new ProductYtdMtdTtmModel
                        {
                            ProductID = n.Key,
                            YtdQtySold = n.Where(y => y.Date >= ytdStart).Count(p => p.Price >= 0) - n.Where(y => y.Date >= ytdStart).Count(p => p.Price < 0),
                            YtdSales = n.Where(y => y.Date >= ytdStart).Select(p => p.Price).DefaultIfEmpty(0).Sum(),
                            MtdQtySold = n.Where(y => y.Date >= mtdStart).Count(p => p.Price >= 0) - n.Where(y => y.Date >= mtdStart).Count(p => p.Price < 0),
                            MtdSales = n.Where(y => y.Date >= mtdStart).Select(p => p.Price).DefaultIfEmpty(0).Sum(),
                            TtmQtySold = n.Where(y => y.Date >= ttmStart).Count(p => p.Price >= 0) - n.Where(y => y.Date >= ttmStart).Count(p => p.Price < 0),
                            TtmSales = n.Where(y => y.Date >= ttmStart).Select(p => p.Price).DefaultIfEmpty(0).Sum(),
                            PyQtySold = n.Where(y => y.Date >= pyStart && y.Date < ytdStart).Count(p => p.Price >= 0) - n.Where(y => y.Date >= pyStart && y.Date < ytdStart).Count(p => p.Price < 0),
                            PySales = n.Where(y => y.Date >= pyStart && y.Date < ytdStart).Select(p => p.Price).DefaultIfEmpty(0).Sum()
                        })
                    .ToList();
            }
        }

    }
}
