/*
 * Rebuilds the DailySales and WeeklySales summary tables from a given start date up to the end of
 * the previous day or week. Daily rows come from sales and returns pulled for the date range,
 * netted per product and day. Weekly rows are then aggregated from consolidated daily figures one
 * week at a time, each carrying an average of the prior eight weeks' units. Each rebuild first
 * deletes existing rows from its start date onward and then bulk-inserts the new list inside a
 * ServiceDataAccessHandle scope.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using TALLARIO.DataLayer;
using Axis.Shared.Common.Helpers;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.ProductSalesServices;
using AxisDataService.Interfaces.ProductSalesServices;
using VALSAVEX.Common.Infrastructure.Resources;

namespace AxisBusinessService.Implementation.ProductSalesServices
{
    [Export(typeof(ICreateProductSalesBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class CreateProductSalesBusinessService : BusinessServiceBase, ICreateProductSalesBusinessService
    {
        public void InsertDailyProductSales(DateTime startDate)
        {
            startDate = startDate.Date;
            // The range ends yesterday, so today's partial sales are never summarised.
            var endDate = DateTime.Now.AddDays(-1).Date;

            using (ServiceDataAccessHandle)
            {
                var salesDaily = ResolveDataService<IProductDailySalesDataService>().GetDailySales(startDate, endDate);
                var returnsDaily = ResolveDataService<IProductDailySalesDataService>().GetDailySalesReturn(startDate, endDate);

                // Clears every DailySales row on or after startDate, not only those up to endDate,
                // so rerunning from an earlier date replaces everything later.
                DataServiceUnitOfWork.DataAccessService.Delete<DailySales>(x => x.SalesDate >= startDate);

                var list = new List<DailySales>();

                foreach (var row in salesDaily)
                {
                    var dailySale = new DailySales()
                    {
                        ProductID = row.ProductId,
                        Price = row.Price,
                        AverageCost = row.AverageCost,
                        MinLevel = row.MinLevel,
                        MaxLevel = row.MaxLevel,
                        SalesAmount = row.Sales.SalesAmount,
                        COGSAmount = row.Sales.CostOfGoodsSold,
                        SalesUnits = row.Sales.QuantitySold,
                        SalesDate = row.Sales.TransactionDate
                    };

                    // A return is matched to a sale by product and calendar day and removed from
                    // the list once netted, so the second loop sees only returns with no same-day
                    // sale. Example: 5 units for 50 sold and 2 units for 20 returned gives a row
                    // of 3 units for 30.
                    var return1 = returnsDaily.FirstOrDefault(x => x.ProductId == dailySale.ProductID && x.Sales.TransactionDate.Date == dailySale.SalesDate.Date);
                    if (return1 != null)
                    {
                        dailySale.SalesAmount -= return1.Sales.SalesAmount;
                        dailySale.SalesUnits -= return1.Sales.QuantitySold;
                        dailySale.COGSAmount -= return1.Sales.CostOfGoodsSold;
                        returnsDaily.Remove(return1);
                    }

                    HelperFunctions.SetCommonFields(dailySale, false);

                    // Netted rows whose units or amount is zero are dropped, so a day that was
                    // fully returned leaves no row.
                    if (dailySale.SalesUnits != 0 && dailySale.SalesAmount != 0)
                    {
                        list.Add(dailySale);
                    }
                }

                // Leftover returns become rows with negated amounts, cost and units, and they skip
                // the zero filter applied to sales above.
                foreach (var return1 in returnsDaily)
                {
                    var sale = new DailySales()
                    {
                        ProductID = return1.ProductId,
                        Price = return1.Price,
                        AverageCost = return1.AverageCost,
                        MinLevel = return1.MinLevel,
                        MaxLevel = return1.MaxLevel,
                        SalesAmount = -return1.Sales.SalesAmount,
                        COGSAmount = -return1.Sales.CostOfGoodsSold,
                        SalesUnits = -return1.Sales.QuantitySold,
                        SalesDate = return1.Sales.TransactionDate
                    };
                    list.Add(sale);

                    HelperFunctions.SetCommonFields(sale, false);
                }

                DataServiceUnitOfWork.DataAccessService.BulkInsert(list);
            }
        }

        public void InsertWeeklyProductSales(DateTime startDate)
        {
            startDate = DateUtilities.FirstDayOfWeek(startDate);
            var endDate = DateUtilities.PreviousWeekEndDate(DateTime.Now);

            var dateRanges = DateUtilities.SplitDateRangesByWeek(startDate, endDate);

            // Weeks run in ascending start order because each InsertWeeklyData call deletes
            // WeeklySales from its own start onward; a later week processed first would be wiped
            // by an earlier week's delete.
            foreach (var dateRange in dateRanges.OrderBy(x => x.Item1))
            {
                InsertWeeklyData(dateRange.Item1, dateRange.Item2);
            }
        }

        private void InsertWeeklyData(DateTime startDate, DateTime endDate)
        {
            using (ServiceDataAccessHandle)
            {
                var avgSales = GetAverage8WeeksSaleUnits(startDate);
                var dailySales = ResolveDataService<IProductDailySalesDataService>().GetConsolidatedDailySales(startDate, endDate);

                DataServiceUnitOfWork.DataAccessService.Delete<WeeklySales>(x => x.WeekBeginningDate >= startDate);

                var list = new List<WeeklySales>();

                foreach (var productIdGroup in dailySales.GroupBy(x => x.ProductID))
                {
                    // Price, cost and min/max levels are taken from the product's latest day in
                    // the week, while amounts, cost and units are summed over all its days.
                    var maxDate = productIdGroup.Max(x => x.SalesDate);

                    var dailySale = productIdGroup.FirstOrDefault(x => x.SalesDate == maxDate);

                    var weeklySales = new WeeklySales
                    {
                        ProductID = productIdGroup.Key,

                        COGSAmount = productIdGroup.Sum(x => x.COGSAmount),
                        SalesUnits = productIdGroup.Sum(x => x.SalesUnits),
                        SalesAmount = productIdGroup.Sum(x => x.SalesAmount),

                        Price = dailySale.Price,
                        AverageCost = dailySale.AverageCost,
                        MinLevel = dailySale.MinLevel,
                        MaxLevel = dailySale.MaxLevel,

                        WeekBeginningDate = startDate,
                    };

                    // Products absent from the eight-week averages keep the default
                    // Avg8WeeksSaleUnits.
                    if (avgSales.ContainsKey(weeklySales.ProductID))
                    {
                        weeklySales.Avg8WeeksSaleUnits = avgSales[weeklySales.ProductID];
                    }

                    HelperFunctions.SetCommonFields(weeklySales, false);
                    list.Add(weeklySales);
                }

                DataServiceUnitOfWork.DataAccessService.BulkInsert(list);
            }
        }

        private Dictionary<long, decimal> GetAverage8WeeksSaleUnits(DateTime startDate)
        {
            // The averaging window runs from eight week starts back to one week start back from
            // startDate, so the week being built is not part of its own average.
            var endDate = DateUtilities.WeekStartDatePreviousByXWeeks(startDate, 8);
            var startDate1 = DateUtilities.WeekStartDatePreviousByXWeeks(startDate, 1);

            return ResolveDataService<IProductWeeklySalesDataService>().GetAverage8WeeksSaleUnits(endDate, startDate1, null);
        }
    }
}
