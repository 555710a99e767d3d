/*
 * Builds the daily info report, a single DailyInfoReportModel, from a series of aggregate queries
 * over a date range and an optional register. GetDailyInfoReportData passes its arguments straight
 * to GetMockedData. GetMockedData opens one TALLARIOEntities context, stores a new
 * ReportDataService in the static field and calls its query methods in turn, logging how long each
 * takes through WriteTrace. The layaway and web order figures gathered first are added into the
 * sales totals. The rest of the results are mapped either into section lists or into count and
 * total pairs on the one model.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data.Entity;
using System.Diagnostics;
using System.Linq;
using AxisCommonModel.Reports;
using TALLARIO.DataLayer;
using FenveNor.Services.Core.Configuration;
using AxisCommonModel;
using AxisDataService.Interfaces.ReportServices;
using Axis.Shared.Common.Logging;
using AxisBaseDataService.Implementation;
using AxisBaseDataService.Interfaces;

namespace AxisDataService.Implementation.ReportServices
{
    /// <summary>
    /// Exported to MEF under IDailyInfoReportDataService; NonShared makes the container build a new
    /// instance for each import.
    /// </summary>
    [Export(typeof(IDailyInfoReportDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class DailyInfoReportDataService : DataServiceBase, IDailyInfoReportDataService
    {
        #region Data Member
        /// <summary>
        /// Static, so every instance shares this field, and each report call replaces it.
        /// </summary>
        private static ReportDataService _rds;
        #endregion

        #region Public Methods

        /// <summary>
        /// Delegates straight to GetMockedData, which does all the querying and assembly.
        /// </summary>
        public IEnumerable<DailyInfoReportModel> GetDailyInfoReportData(DateTime startDate, DateTime endDate, string selectedRegister = null)
        {
            // A null selectedRegister is passed on unchanged, and every date-range query below
            // receives the same value.
            return GetMockedData(startDate, endDate, selectedRegister);
        }

        #endregion

        #region Private Methods
        /// <summary>
        /// Logs the time since the last restart, then restarts the stopwatch so each trace line
        /// times only its own step, e.g. "GetMediaTotals:  (00:02.41)".
        /// </summary>
        private static void WriteTrace(Stopwatch stopwatch, string message)
        {
            stopwatch.Stop();
            // The mm\:ss\.ff format prints only minutes, seconds and hundredths, so hours are
            // dropped: a step taking 1:02:03.5 is logged as 02:03.50.
            Trace.WriteLine(String.Format("{0} ({1})", message, stopwatch.Elapsed.ToString(@"mm\:ss\.ff")));
            stopwatch.Restart();
        }
        #endregion

        /// <summary>
        /// Builds a single summary row for the range, optionally for one register, from many
        /// separate aggregate queries on one context.
        /// </summary>
        public IEnumerable<DailyInfoReportModel> GetMockedData(DateTime startDate, DateTime endDate, string selectedRegister = null)
        {
            // Every query below goes through this instance, read back from the static field rather
            // than from a local.
            _rds = new ReportDataService();
            // Each call that takes dbContext runs on this one context, which is disposed when the
            // method returns.
            using (var dbContext = new TALLARIOEntities())
            {
                // Thirty minutes per command, because the aggregates over a wide date range can
                // run long.
                dbContext.Database.CommandTimeout = 1800; //seconds
                var stopwatch = new Stopwatch();
                // The stopwatch starts before the three id lookups, so the first trace line, for
                // GetSalesTaxLayawayInfo, also includes their time.
                stopwatch.Start();
                // The gift card, deposit and house account ids are looked up once and passed to
                // the queries that need them.
                var giftCardProductId = _rds.GetGiftCardProductID(dbContext);
                var depositProductId = _rds.GetDepositProductID(dbContext);
                var houseAccountPaymentId = _rds.GetMembershipPaymentId(dbContext);
                // Each of the next two calls takes this value and returns the one to keep.
                // Reassigning it carries the layaway figures into the web order call and on to the
                // totals below.
                var salesTaxTempVariables = new SalesTaxTempVariables();
                // The layaway and web order totals collected here are added into the sales figures
                // below, so these two calls must come before them.
                salesTaxTempVariables = _rds.GetSalesTaxLayawayInfo(dbContext, startDate, endDate, salesTaxTempVariables, selectedRegister);
                WriteTrace(stopwatch, "GetSalesTaxLayawayInfo: ");
                salesTaxTempVariables = _rds.GetWebOrderTotals(dbContext, startDate, endDate, salesTaxTempVariables, selectedRegister);
                WriteTrace(stopwatch, "GetWebOrderTotals: ");
                // Completed layaways are added on top of the payment total; the taxable and exempt
                // figures below get the same treatment so the three stay comparable.
                var totalPaymentAmounts = _rds.GetTotalPaymentAmounts(dbContext, startDate, endDate, giftCardProductId, depositProductId, selectedRegister) + salesTaxTempVariables.LayawayCompletedTotal;
                // Unlike the other steps, the four total and count steps put their result into the
                // trace message.
                WriteTrace(stopwatch, "totalpaymentamounts: " + totalPaymentAmounts);
                var taxableSales = _rds.GetTotalTaxableAmounts(dbContext, startDate, endDate, giftCardProductId, depositProductId, selectedRegister) + salesTaxTempVariables.LayawayCompletedTaxable;
                WriteTrace(stopwatch, "taxablesales: " + taxableSales);
                var taxExemptSales = _rds.GetTaxExemptTotals(dbContext, startDate, endDate, houseAccountPaymentId, giftCardProductId, depositProductId, selectedRegister) + salesTaxTempVariables.LayawayCompletedExempt;
                WriteTrace(stopwatch, "taxexemptsales: " + taxExemptSales);
                // The transaction count gets no layaway adjustment.
                var trxCount = _rds.GetTransactionCount(dbContext, startDate, endDate, selectedRegister);
                WriteTrace(stopwatch, "trxcount: " + trxCount);

                //these are now returned as section details, we need to restyle them to salestaxreport UI models for the final output -- this is temporary
                var webSalesTax = new SalesTaxReportUIModel
                {
                    TaxType = Axis.Shared.Common.Constants.TaxRateType.WebTaxType,
                    TaxAmt = salesTaxTempVariables.WebOrderTaxCollected
                };
                // Unlike the other calls this takes no context and so does not share dbContext.
                var taxDetailsSectionDetails = _rds.GetSalesTaxReportData(startDate, endDate, selectedRegister).ToList();
                WriteTrace(stopwatch, "GetSalesTaxReportData: ");
                // Web order tax is appended as one extra tax line after the queried tax rows.
                taxDetailsSectionDetails.Add(webSalesTax);

                // Media and department totals are only collected here; they are filtered and
                // projected when the model is built.
                var mediaTotals = _rds.GetMediaTotals(dbContext, startDate, endDate, selectedRegister);
                WriteTrace(stopwatch, "GetMediaTotals: ");
                // Department totals receive the gift card and deposit ids, as the payment and
                // taxable totals do.
                var departmentSalesTotals = _rds.GetTotalSalesByDepartment(dbContext, startDate, endDate, giftCardProductId, depositProductId, selectedRegister);
                WriteTrace(stopwatch, "GetTotalSalesByDepartment: ");

                // Each of these calls returns an object whose TotalCount and TotalAmount are
                // copied into a matching Count and Total pair on the model.
                var layawayPaymentsSectionDetail = _rds.GetLayawayPaymentsInfo(dbContext, startDate, endDate, selectedRegister);
                WriteTrace(stopwatch, "GetLayawayPaymentsInfo: ");
                var layawayCompletedSectionDetail = _rds.GetLayawayCompletedInfo(dbContext, startDate, endDate, selectedRegister);
                WriteTrace(stopwatch, "GetLayawayCompletedInfo: ");
                var specialOrderPaymentsSectionDetail = _rds.GetSpecialOrderPaymentsInfo(dbContext, startDate, endDate, selectedRegister);
                WriteTrace(stopwatch, "GetSpecialOrderPaymentsInfo: ");
                var specialOrderCompletedSectionDetail = _rds.GetSpecialOrderCompletedInfo(dbContext, startDate, endDate, selectedRegister);
                WriteTrace(stopwatch, "GetSpecialOrderCompletedInfo: ");
                var workOrderPaymentsSectionDetail = _rds.GetWorkOrderPaymentsInfo(dbContext, startDate, endDate, selectedRegister);
                WriteTrace(stopwatch, "GetWorkOrderPaymentsInfo: ");
                var workOrderCompletedSectionDetail = _rds.GetWorkOrderCompletedInfo(dbContext, startDate, endDate, selectedRegister);
                WriteTrace(stopwatch, "GetWorkOrderCompletedInfo: ");
                var houseAccountSectionDetail = _rds.GetHouseAccountPayments(dbContext, startDate, endDate, selectedRegister);
                WriteTrace(stopwatch, "GetHouseAccountPayments: ");
                // Only the two gift card calls here are given a product id; the deposit calls
                // receive none.
                var giftCardPurchasesSectionDetail = _rds.GetGiftCardPurchases(dbContext, startDate, endDate, giftCardProductId, selectedRegister);
                WriteTrace(stopwatch, "GetGiftCardPurchases: ");
                var giftCardReturnsSectionDetail = _rds.GetGiftCardReturns(dbContext, startDate, endDate, giftCardProductId, selectedRegister);
                WriteTrace(stopwatch, "GetGiftCardReturns: ");
                var depositPurchasesSectionDetail = _rds.GetDepositPurchases(dbContext, startDate, endDate, selectedRegister);
                WriteTrace(stopwatch, "GetDepositPurchases: ");
                var depositPaymentsSectionDetail = _rds.GetDepositPayments(dbContext, startDate, endDate, selectedRegister);
                WriteTrace(stopwatch, "GetDepositPayments: ");
                var paidOutCashSectionDetail = _rds.GetPaidOutValues(dbContext, startDate, endDate, selectedRegister);
                WriteTrace(stopwatch, "GetPaidOutValues: ");
                var firearmPayoutSectionDetail = _rds.GetFirearmPayout(dbContext, startDate, endDate, selectedRegister);
                WriteTrace(stopwatch, "GetFirearmPayout: ");

                // The report model is a list holding exactly one summary entry.
                var dailyInfoReportDetails = new List<DailyInfoReportModel>
                {
                    new DailyInfoReportModel()
                    {
                        // Nontaxable Sales is derived as payments minus taxable rather than
                        // queried. For example, 1000 in payments with 700 taxable gives 300. Both
                        // figures already include completed layaways, so those amounts cancel out
                        // of the difference. Tax Exempt Sales has its own query and is not
                        // subtracted here.
                        SalesSummaryDetails = new List<SectionDetails>()
                        {
                            new SectionDetails()
                            {
                                Description = "Taxable Sales",
                                TotalAmount = taxableSales
                            },
                            new SectionDetails()
                            {
                                Description = "Nontaxable Sales",
                                TotalAmount = totalPaymentAmounts - taxableSales
                            },
                            new SectionDetails()
                            {
                                Description = "Tax Exempt Sales",
                                TotalAmount = taxExemptSales
                            },
                            new SectionDetails()
                            {
                                Description = "Web Order Sales",
                                TotalAmount = salesTaxTempVariables.TotalWebOrderSales
                            }
                        },
                        TaxDetails = taxDetailsSectionDetails.Select(st => new SectionDetails
                        {
                            Description = st.RateType == (int)AxisConstantLibrary.Enums.TaxRateTypeEnum.Percent ? String.Format("{0}{1}", st.TaxType, st.TaxRate>0 ? " @ " + String.Format("{0:P5}", st.TaxRate) : string.Empty) : String.Format("{0}{1}", st.TaxType, st.TaxAmount > 0 ? " @ " + String.Format("{0:C}", st.TaxAmount) : String.Empty),
                            TotalAmount = st.TaxAmt
                        }),
                        MediaDetails = mediaTotals.Where(mt => mt.Count != 0).Select(mt => new SectionDetails
                        {
                            Description = mt.PaymentName,
                            TotalCount = mt.Count,
                            TotalAmount = mt.PaymentAmount
                        }),
                        DepartmentDetails = departmentSalesTotals.Where(ds => ds.Count != 0 || ds.Total != 0).Select(ds => new SectionDetails()
                        {
                            Description = ds.Department,
                            TotalCount = ds.Count,
                            TotalAmount = ds.Total
                        }),
                        TransactionCount = trxCount,

                        LayawayPaymentCount = layawayPaymentsSectionDetail.TotalCount,
                        LayawayPaymentTotal = layawayPaymentsSectionDetail.TotalAmount,
                        LayawayCompletedCount = layawayCompletedSectionDetail.TotalCount,
                        LayawayCompletedTotal = layawayCompletedSectionDetail.TotalAmount,
                        SpecialOrderPaymentCount = specialOrderPaymentsSectionDetail.TotalCount,
                        SpecialOrderPaymentTotal = specialOrderPaymentsSectionDetail.TotalAmount,
                        SpecialOrderCompletedCount = specialOrderCompletedSectionDetail.TotalCount,
                        SpecialOrderCompletedTotal = specialOrderCompletedSectionDetail.TotalAmount,
                        WorkOrderPaymentCount = workOrderPaymentsSectionDetail.TotalCount,
                        WorkOrderPaymentTotal = workOrderPaymentsSectionDetail.TotalAmount,
                        WorkOrderCompletedCount = workOrderCompletedSectionDetail.TotalCount,
                        WorkOrderCompletedTotal = workOrderCompletedSectionDetail.TotalAmount,
                        HouseAccountPaymentCount = houseAccountSectionDetail.TotalCount,
                        HouseAccountPaymentTotal = houseAccountSectionDetail.TotalAmount,
                        GiftCardPurchasesCount = giftCardPurchasesSectionDetail.TotalCount,
                        GiftCardPurchasesTotal = giftCardPurchasesSectionDetail.TotalAmount,
                        GiftCardReturnsCount = giftCardReturnsSectionDetail.TotalCount,
                        GiftCardReturnsTotal = giftCardReturnsSectionDetail.TotalAmount,
                        DepositCount = depositPurchasesSectionDetail.TotalCount,
                        DepositTotal = depositPurchasesSectionDetail.TotalAmount,
                        DepositPaymentCount = depositPaymentsSectionDetail.TotalCount,
                        DepositPaymentTotal = depositPaymentsSectionDetail.TotalAmount,
                        PaidOutCashCount = paidOutCashSectionDetail.TotalCount,
                        PaidOutCashTotal = paidOutCashSectionDetail.TotalAmount,
                        FirearmPayoutCount = firearmPayoutSectionDetail.TotalCount,
                        FirearmPayoutTotal = firearmPayoutSectionDetail.TotalAmount
                    }
                };
                // In the model returned here, each tax row is labelled by its TaxType.
                // Percent-type rates add " @ " and the rate as a percent with five decimals, and
                // other types add the TaxAmount in currency format. When the rate or amount is
                // zero or below, the suffix is left off. Media rows with a zero Count are dropped.
                // Department rows are kept if either their count or their total is nonzero.
                return dailyInfoReportDetails;
            }
        }
    }
}
