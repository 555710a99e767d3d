/*
 * Builds manufacturer report rows from the report data service and adds turn figures derived from
 * items-sold data. GetManufacturerInStoreReport left-joins its rows to the TurnCalculator tree by
 * manufacturer and sets TurnValue from the tree's Sales and each row's VoH.
 * GetManufacturerSalesReport works inside a new five-minute TransactionScope: it sums each
 * manufacturer's ItemSoldReportForTurnNew entries into VoH and TurnValue, then branches on
 * numberOfDays. With 12 it overwrites the quantity, sales and cost columns and adds twelve-month
 * totals, with 365 it queries the data service again, and otherwise it only stamps NumberOfDays.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Transactions;
using FenveNor.Services.Logging;
using AxisBaseBusinessService.Implementation;
using AxisBaseDataLayer;
using AxisBusinessService.Interfaces.ReportServices;
using AxisCommonModel.Vendor;
using AxisConstantLibrary.Qualifiers;
using AxisDataService.Interfaces.ReportServices;
using AxisConstantLibrary;
using UIModels.Reports;
using Axis.Shared.Common;

namespace AxisBusinessService.Implementation.ReportServices
{
    public partial class ReportBusinessService : BusinessServiceBase, IReportBusinessService
    {
        /// <summary>
        /// Returns every row from the data service, each with TurnValue set. The rows are changed
        /// in place, not copied.
        /// </summary>
        public List<ManufacturerInStoreSalesReportModel> GetManufacturerInStoreReport(int numberOfDays)
        {
            using (ServiceDataAccessHandle)
            {

                var result = DataServiceUnitOfWork.ResolveDataService<IReportDataService>().GetManufacturerInStoreReport(numberOfDays);
                //get inventory data for turn report.
                var manufacturerInStoreSalesReportModels = result as List<ManufacturerInStoreSalesReportModel> ?? result.ToList();
                // The turn figures come from items sold since the moment twelve days before now,
                // whatever numberOfDays is.
                var itemSoldReportUiModels = GetItemsSoldReport(DateTime.Now.AddDays(-12));
                // The tree's entries carry a Key, which is matched against Manufacturer below,
                // plus the Sales used for the turn value.
                var turnValues = TurnCalculator.GetTurnsValueLikeTree(itemSoldReportUiModels);

                //perform left outer join
                var joinedTable = manufacturerInStoreSalesReportModels.GroupJoin(turnValues, ims => ims.Manufacturer, tur => tur.Key,
                    (ims, tids) =>
                    {
                        //take left part of the turn report if there is no right part of the join
                        var tidsEmptyCheck = tids.DefaultIfEmpty();
                        //take the right part of the join and iterate through it
                        foreach (var res in tidsEmptyCheck)
                        {
                            //if there is no right join then update ims object
                            if (res == null || ims.VoH == null)
                            {
                                // DefaultIfEmpty yields a single null when no tree entry matches,
                                // so unmatched rows and rows with no VoH get a turn value of 0.
                                ims.TurnValue = 0;
                                continue;
                            }
                            //if there is right join update the ims object
                            if (ims.VoH > 0)
                            {
                                // This is sales over value on hand, so Sales 500 and VoH 250 give
                                // 2. A VoH of zero or less leaves TurnValue as it was, and when
                                // several entries share a key the last one wins.
                                ims.TurnValue = res.Sales / ims.VoH.Value;
                            }
                        }
                        //return the new joined ims object to the Linq function follows.
                        return ims;
                    });
                // ToList runs the GroupJoin, whose selector updates and returns the original row
                // objects.
                return joinedTable.ToList();
            }
        }

        /// <summary>
        /// TModelType lets the data service build a derived row type, while the result goes back as
        /// a list of the base model.
        /// </summary>
        public List<ManufacturerSalesReportModel> GetManufacturerSalesReport<TModelType>(int numberOfDays)
             where TModelType : ManufacturerSalesReportModel, new()
        {
            using (ServiceDataAccessHandle)
            {
                //get sale report up to certain days..
                var result = DataServiceUnitOfWork.ResolveDataService<IReportDataService>().GetManufacturerSalesReport<TModelType>(numberOfDays);
                //Convert the results back to the proper IEnumerable list
                var manufacturerSalesReportModels = result as List<TModelType> ?? result.ToList();

                //Transact using DTC commit/rollback.
                using (var scope = new TransactionScope(TransactionScopeOption.RequiresNew, new TimeSpan(0, 5, 0), TransactionScopeAsyncFlowOption.Enabled))
                { 
                    // Items sold start at the date AccountPeriodUtility returns for
                    // AccountDateQualifier.FiveWeek and 12 from now. They feed the turn tree and
                    // the 12-day branch.
                    var itemSoldReportUiModels = GetItemsSoldReport(AccountPeriodUtility.GetStartingDate(AccountDateQualifier.FiveWeek, 12, DateTime.Now));
                //get the THIS year and Previous year sales report fro the accounting period of the last 12 months.
                var twelveMonthsReports = GetOptimizedTwelveMonthReport();
                    //Get the turn values.
                    var turnValues = TurnCalculator.GetTurnsValueLikeTree(itemSoldReportUiModels);


                    //To join the data and use LEFT OUTER JOIN - LINQ.
                    var doSumFirstTest = (from ims in manufacturerSalesReportModels
                                          group ims by new { ims.Manufacturer } into g
                                          select new
                                          {
                                              // Groups are never empty, so First only reads the
                                              // shared manufacturer. Count, CGS and Sales add up
                                              // the ItemSoldReportForTurnNew entries of all rows
                                              // for that manufacturer.
                                              Manufacturer = g.First().Manufacturer,
                                              Count = g.Sum(ia => ia.ItemSoldReportForTurnNew.Count()),
                                              CGS = g.Sum(sa => sa.ItemSoldReportForTurnNew.Sum(a => a.COGS)),
                                              Sales = g.Sum(sa => sa.ItemSoldReportForTurnNew.Sum(a => a.Sales))
                                          }).ToList();

                    // Every row of a manufacturer gets the same VoH and TurnValue. For example,
                    // two rows with COGS 100 and 150 and Sales 300 and 450 give VoH 250 and
                    // TurnValue 750 / 250 = 3. TurnValue changes only when both sums are positive.
                    // ToList runs this now, so the rows, which are shared with
                    // manufacturerSalesReportModels, are updated before the switch.
                    var rowsWithTurnValues =  manufacturerSalesReportModels.Select((TModelType ims) =>
                    {
                        var manufacturerTurns = doSumFirstTest.Where(a => a.Manufacturer == ims.Manufacturer).FirstOrDefault();
                        if (manufacturerTurns != null)
                        {
                            var sales = manufacturerTurns.Sales;
                            var cogs = manufacturerTurns.CGS;


                            ims.VoH = cogs;

                            if (sales > 0 && cogs > 0)
                            {
                                ims.TurnValue = sales / cogs;
                            }
                        }

                        return ims;
                    }).ToList();


                    // Only 12 and 365 have their own branches; any other day count returns the
                    // rows as already updated.
                    switch (numberOfDays)
                    {
                        case 12:
                        {
                            // Only items-sold rows with a Quarter count toward the 12-day totals.
                            // The TotalSales computed here is summed again below.
                            var queryForManufacturerSales12 = from data in itemSoldReportUiModels
                                                          where data.Quarter != null
                                                          group data by data.Manufacturer
                                                          into g
                                                          select new { Manufacturers = g, TotalSales = g.Sum(a => a.TotalSales) };

                            var resultOfManufacturerSales12Month = (from data in queryForManufacturerSales12.ToList()
                                                                select new 
                                                                {
                                                                    Manufacturer = data.Manufacturers.Key,
                                                                    QtySold = data.Manufacturers.Sum(a => a.QtySold),
                                                                    Sales = data.Manufacturers.Sum(a => a.Sales),
                                                                    COGS = data.Manufacturers.Sum(a => a.COGS),
                                                                    TotalSales = data.Manufacturers.Sum(a => a.TotalSales)
                                                                }).ToList(); //For the 12 months..

                            // A null twelve-month report is treated as empty, so every
                            // manufacturer then gets zero twelve-month totals.
                            twelveMonthsReports = twelveMonthsReports ?? new List<ItemSoldReportUIModel>();
                            var resultOfManufacturerSales12Month2 = (from data in twelveMonthsReports.ToList()
                                                                     select new
                                                                     {
                                                                         Manufacturer = data.Manufacturer,
                                                                         QtySold = data.QtySold,
                                                                         Sales = data.Sales,
                                                                         COGS = data.COGS,
                                                                         TotalSales = data.TotalSales
                                                                     }).ToList(); //for the year module..


                            // This is a left join on manufacturer. A manufacturer without a
                            // twelve-month row gets zero TwelveMonthsSales and TwelveMonthCOGS,
                            // and one with several such rows yields one joined row each, of which
                            // the lookup below keeps the first.
                            var salesWithTwelveMonthTotals = (from man in resultOfManufacturerSales12Month
                                      join man2 in resultOfManufacturerSales12Month2 on man.Manufacturer equals man2.Manufacturer into joined
                                      from j in joined.DefaultIfEmpty()
                                      select
                                          new 
                                          {
                                              Manufacturer = man.Manufacturer,
                                              QtySold = man.QtySold,
                                              Sales = man.Sales,
                                              COGS = man.COGS,
                                              TotalSales = man.TotalSales,
                                              TwelveMonthsSales = j?.Sales ?? decimal.Zero,
                                              TwelveMonthCOGS = j?.COGS ?? decimal.Zero,
                                          }).ToList();                                       
                            var result2 = manufacturerSalesReportModels.Select(ims => 
                            {
                                // When a report row's manufacturer has no items-sold row with a
                                // Quarter, its values fall back to zero.
                                var manufacturerTotals = salesWithTwelveMonthTotals.Where(rt => ims.Manufacturer == rt.Manufacturer).FirstOrDefault();
                                // These replace the quantity, sales and cost values the data
                                // service returned with the Quarter-filtered sums.
                                ims.QtySold = manufacturerTotals?.QtySold ?? 0;               
                                ims.Sales = manufacturerTotals?.Sales ?? 0;                        
                                ims.COGS = manufacturerTotals?.COGS ?? 0;           
                                ims.TwelveMonthsSales = manufacturerTotals?.TwelveMonthsSales ?? 0;   
                                ims.TwelveMonthCOGS = manufacturerTotals?.TwelveMonthCOGS ?? 0;      
                                // Average value on hand comes from the turn tree entry whose Key
                                // equals the manufacturer, or 0 when there is none.
                                ims.TwelveMonthsAvgVoH = turnValues.Where(a => a.Key == ims.Manufacturer).FirstOrDefault()?.AvgValueOnHand ?? 0;
                                return ims;
                            }).ToList();

                            // Complete must run before the scope is disposed for its work to
                            // commit; this branch and the 365 branch call it.
                            scope.Complete();
                            return result2.ToList<ManufacturerSalesReportModel>();
                        }
                        case 365:
                            {
                                // Queries the data service a second time with 365 and returns that
                                // fresh result, so the VoH and TurnValue set above are not part of
                                // it.
                                var yearResult = DataServiceUnitOfWork.ResolveDataService<IReportDataService>().GetManufacturerSalesReport<TModelType>(numberOfDays);
                                scope.Complete();
                                return yearResult.ToList<ManufacturerSalesReportModel>();
                            }
                        default:
                        {
                            // Stamps the requested day count on each row. Unlike the other
                            // branches, it returns without calling Complete on the scope.
                            return manufacturerSalesReportModels.Select(r =>
                            {
                                r.NumberOfDays = numberOfDays;
                                return r;
                            }).ToList<ManufacturerSalesReportModel>();
                        }
                    }
                }

            }
        }
    }
}
