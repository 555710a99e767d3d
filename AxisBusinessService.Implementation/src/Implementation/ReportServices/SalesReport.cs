/*
 * Builds one line item per UPC for a sales report covering thirteen monthly slots, from the month
 * a year before reportDate through the month of reportDate. Sales rows from the sales report data
 * service are grouped by UPC and matched to slots by transaction month and year. They feed monthly
 * quantities, sales, costs and markdowns plus their Y1 and YTD totals. Rollup dailies, fetched
 * from a year further back, supply end-of-month on-hand quantities for each slot and for the same
 * month a year earlier. The list is returned sorted by UPC.
 */
using FenveNor.Services;
using FenveNor.Services.Logging;
using AutoMapper;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.ReportServices;
using AxisBusinessService.Model.Product;
using AxisCommonModel.Product;
using AxisConstantLibrary.Qualifiers;
using AxisDataService.Interfaces.RollupServices;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Data.SqlClient;
using Axis.Shared.Common.Helpers;
using AxisBaseDataLayer;
using System.ComponentModel;
using AxisBusinessService.Interfaces.RollupServices;
using AxisBusinessService.Interfaces.ProductServices;
using AxisBusinessService.Model.Report;
using AxisDataService.Interfaces.ReportServices;

namespace AxisBusinessService.Implementation.ReportServices
{
    /// <summary>
    /// MEF exports this as ISalesReport with NonShared creation, so each import receives its own
    /// instance.
    /// </summary>
    [Export(typeof(ISalesReport))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class SalesReport : BusinessServiceBase, ISalesReport
    {


        public IList<ProductLineItem> Get12MonthSalesReport(DateTime reportDate)
        {
            var resultSales = new List<ProductLineItem>();
            // Goes back a year, to the first of that month, then one month forward, so a mid-March
            // report date gives the first of April of the previous year.
            var twelveMonthsFrom = reportDate.Date.AddYears(-1).AddDays(-(reportDate.Date.AddYears(-1).Day) + 1).AddMonths(1);
            // Rollups start a year before the sales window so the prior-year end-of-month lookups
            // below have dailies to read.
            var rollupFrom = twelveMonthsFrom.AddYears(-1);


            using (var da = ServiceDataAccessHandle)
            {

                // Each group holds all sales rows for one UPC, and its first row supplies the
                // product fields below.
                var salesGroup = DataServiceUnitOfWork.ResolveDataService<ISalesReportDataService>()
                    .GetSales12Monthreport(twelveMonthsFrom, reportDate)
                    .GroupBy(x => x.UPC)
                    .ToList();


                //Get all rollup data for the period

                var productDailyGroup = ServiceLocator.GetInstance<IRollupBusinessService>()
                     .GetProductDailies(rollupFrom, reportDate ).ToList();


                foreach (var sales in salesGroup)
                {

                    var product = sales.FirstOrDefault();
                    // Groups whose first row has no UPC are skipped and produce no line item.
                    if (product == null || string.IsNullOrEmpty(product.UPC)) continue;

                    //Get only sales data from this group
                    var salesDetail = sales.Select(x => x.Sales).Where(x => x != null).ToList();
                    // Rollup groups are matched on Key against the UPC; a product without one gets
                    // no end-of-month quantities.
                    var productDaily = productDailyGroup.FirstOrDefault(x => x.Key == product.UPC);                    

                    var lineItem = new ProductLineItem
                    {
                        UPC = product.UPC,
                        ManufacturerNumber = product.ManufacturerReference,
                        ProductDescription = product.Description,
                        Price = product.Price,
                        DescriptorMfg = product.Manufacturer,
                        DescriptorDept = product.Department,
                        DescriptorItem = product.ItemDescription,
                        AverageCost = product.AverageCost,
                        OnOrder = product.QtyOnOrder
                    };

                    // Checks that the line item's series objects exist before their Months arrays
                    // are indexed in the loop.
                    Contract.Assert(lineItem != null, "Lineitem cant be null");
                    Contract.Assert(lineItem.Quantities != null, "Lineitem.Quantities cant be null");
                    Contract.Assert(lineItem.Sales != null, "Lineitem.Sales cant be null");
                    Contract.Assert(lineItem.Costs != null, "Lineitem. cant be null");
                    Contract.Assert(lineItem.Markdowns != null, "Lineitem cant be null");

                    // The months-to-year-end count uses reportDate, so the year-to-date split
                    // follows the report's year.
                    var endOfYear = DateUtilities.StartOfYear(reportDate.AddYears(1));

                    // If endOfYear is January of the next year, a March report date gives 12 + (1
                    // - 3) = 10, so slots 10 to 12, January to March, go into YTD.
                    var monthsUntilEndOfYear = (endOfYear.Year - reportDate.Year) * 12 + (endOfYear.Month - reportDate.Month);
                    // Starts at the first of the month a year before reportDate, which is the
                    // month of slot 0, and moves one month per slot.
                    var curMonth = twelveMonthsFrom.Date.AddMonths(-1);

                    // There are thirteen slots, 0 to 12, so both the month a year back and the
                    // report month are included.
                    for (int i = 0; i <= 12; i++)
                    {
                        // get the transaction month and month inex to reflect 0 - 11 
                        Func<int, int> getActualMonthIndex = transactionMonth =>
                        {
                             // The month index is worked out from reportDate, not from
                             // twelveMonthsFrom. For i = 0 it is the month a year before reportDate,
                             // and for i = 12 it is the month of reportDate.
                             var dat = reportDate.Date.AddMonths(-12);
                            dat = dat.AddMonths(transactionMonth);
                            return dat.Month;
                        };
                       
                        var actualMonthIndex = getActualMonthIndex.Invoke(i);

                      
                        // Slots whose month falls in reportDate's year match this year's
                        // transactions, and earlier slots match last year's.
                        bool isTransactionThisYear = reportDate.Date.AddMonths(i - 12).Year == reportDate.Year;
                        var thisYear = reportDate.Year; ;
                        var previousYear = reportDate.AddYears(-1).Year;


                        // Takes the first sales row with the slot's month number and year. A slot
                        // with no match keeps its existing values but is still added to the
                        // totals.
                        var salesGrid = salesDetail
                            .FirstOrDefault(x => x.TransactionMonth == actualMonthIndex
                                              && (isTransactionThisYear
                                                     ? x.TransactionYear == thisYear
                                                     : x.TransactionYear == previousYear));

                        if (salesGrid != null)
                        {
                            lineItem.Quantities.Months[i] = salesGrid.QuantitySold;
                            lineItem.Sales.Months[i] = salesGrid.SalesAmount;
                            lineItem.Costs.Months[i] = salesGrid.CostOfGoodsSold;
                            lineItem.Markdowns.Months[i] = salesGrid.MarkDowns;
                        }

                        lineItem.Quantities.Y1 = lineItem.Quantities.Y1 + lineItem.Quantities.Months[i];
                        lineItem.Costs.Y1 = lineItem.Costs.Y1 + lineItem.Costs.Months[i];
                        lineItem.Markdowns.Y1 = lineItem.Markdowns.Y1 + lineItem.Markdowns.Months[i];
                        lineItem.Sales.Y1 = lineItem.Sales.Y1 + lineItem.Sales.Months[i];

                        // Only slots from monthsUntilEndOfYear on, which are the months of
                        // reportDate's year, are added to YTD.
                        if (i >= monthsUntilEndOfYear)//There is no data when transaction is after today
                        {
                            lineItem.Quantities.YTD += lineItem.Quantities.Months[i];
                            lineItem.Costs.YTD += lineItem.Costs.Months[i];
                            lineItem.Markdowns.YTD += lineItem.Markdowns.Months[i];
                            lineItem.Sales.YTD += lineItem.Sales.Months[i];
                        }



                        // This is the last millisecond of the slot's month, with the same moment a
                        // year earlier used for the prior-year quantity.
                        var endofmonth = curMonth.AddMonths(1).AddMilliseconds(-1);
                        var endOfMonthPY = endofmonth.AddYears(-1);



                        //Setup endofmonth quantities from RollupDaily table
                        if (productDaily != null)
                        {
                            // Sorted newest first, so FirstOrDefault returns the latest daily that
                            // began on or before the month end. When there is none, that slot's
                            // quantity is not assigned.
                            var dailiesNewestFirst = productDaily.OrderByDescending(x => x.BeginDate).ToList();

                            var current = dailiesNewestFirst.FirstOrDefault(x => x.BeginDate <= endofmonth);
                            if (current != null)
                                lineItem.EoMQuantities.Months[i] = current.PhysicalQoH;

                            var priorYearDaily = dailiesNewestFirst.FirstOrDefault(x => x.BeginDate <= endOfMonthPY);
                            if (priorYearDaily != null)
                                lineItem.PYQuantities.Months[i] = priorYearDaily.PhysicalQoH;

                        }


                        curMonth = curMonth.AddMonths(1);

                    }
                    resultSales.Add(lineItem);

                }


            }

            // Sorted by UPC regardless of the order in which the sales groups arrived.
            return resultSales.OrderBy(x => x.UPC).ToList();
        }

    }
}
