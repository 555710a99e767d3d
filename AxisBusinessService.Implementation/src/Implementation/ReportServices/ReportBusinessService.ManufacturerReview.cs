/*
 * Builds one report row per active manufacturer that has products, combining sales in the
 * requested range, twelve-month sales and turn figures, and quantity and value on hand. Sold-item
 * and turn data come from ReportDataService, are grouped by manufacturer name, and are attached to
 * the sorted manufacturer list by left outer joins on that name. On-hand figures come from current
 * product stock when the range includes today, and from this store's daily rollups otherwise.
 * Grand totals are then written onto every row.
 */
using AutoMapper;

using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.ReportServices;
using AxisBusinessService.Model;
using Axis.WPF.Common.Helpers;
using AxisDataService.Interfaces;
using AxisDataService.Interfaces.ReportServices;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data.Entity.Core.Objects;
using System.Linq;
using TALLARIO.DataLayer;
using Axis.Shared.Common.Helpers;
using LinqKit;
using LinqKit.Core;
using UIModels;
using UIModels.Reports;
using Axis.SignalR.Messages;

namespace AxisBusinessService.Implementation.ReportServices
{
    public partial class ReportBusinessService : BusinessServiceBase, IReportBusinessService
    {
        #region Manufacturer Review
        /// <summary>
        /// The new() constraint lets the method create TModelType rows directly. Each join matches
        /// GroupBy output, whose keys are unique, so each manufacturer keeps one row. A missing
        /// match arrives as null from DefaultIfEmpty, and its sums become 0.
        /// </summary>
        public IEnumerable<TModelType> GetManufacturerReviewData<TModelType>(DateTime startDate, DateTime endDate, DateTime priorMonthStart, DateTime priorMonthEnd, bool IsDateRangeBeforeRollup) where TModelType : UIModels.Reports.ManufacturerSalesReportModel, new()
        {
            // The on-hand loops query this context, so they must finish before it is disposed. The
            // final ToList returns a list that no longer needs the context.
            using (var context = new TALLARIO.DataLayer.TALLARIOEntities())
            {
                var isTodayInRange = startDate <= DateTime.Today && endDate >= DateTime.Today;

                // Inclusive day count: a range from the first to the tenth of a month gives 9 + 1
                // = 10 days.
                var numberOfDays = (endDate - startDate).Days + 1;

                // Assumption. If a date range is a day across two fiscal years we should report turn rate based
                // on the most complete fiscal year we have available AKA the prior month
                var turnRateEndDate = Axis.Shared.Common.Helpers.DateUtilities.EndOfPriorMonth;
                // The turn window is the twelve full months ending with the prior month. When the
                // prior month is March, the window starts at the beginning of the previous April.
                var turnRateStartDate = Axis.Shared.Common.Helpers.DateUtilities.StartOfMonth(turnRateEndDate).AddMonths(-11);

                // Turn info is per product and is joined to Products below to reach the
                // manufacturer name.
                var invTurns = ReportDataService.GetTurnInfo(context, turnRateStartDate, turnRateEndDate);

                // Get item sold data
                var turnRateItemSoldData = ReportDataService.GetItemSoldReportData(turnRateStartDate, turnRateEndDate).GroupBy(x => x.Manufacturer);
                // Both sales sets are keyed by manufacturer name, the key the later joins match
                // on.
                var itemSoldData = ReportDataService.GetItemSoldReportData(startDate, endDate).GroupBy(x => x.Manufacturer);

                // This query stays deferred and runs only in the rollup branch. It keeps rollups
                // that begin inside the range and end on or after its end, or that span the whole
                // range. Value on hand per row is AvgCost times quantity, for example 2.50 × 4 =
                // 10.
                var allRollups = context.RollupProductDailies.Where(rollup =>
                    (
                      //Date Scope Three
                      (
                        //With a date scope that partially crosses into a rollup.
                        rollup.BeginDate >= startDate.Date
                        && rollup.BeginDate <= endDate.Date
                        && rollup.EndDate >= endDate.Date
                    ) ||
                     //Date Scope Four
                     (
                        //With a date scope that encapsulates multiple rollups.
                        rollup.BeginDate <= startDate.Date
                        && rollup.EndDate >= endDate.Date
                    )
                    )

                    &&
                    //Where the rollup is relevant to this store.
                    rollup.StoreID == this.StoreId
                 )
                 .Select(x => new
                 {
                     QoH = x.PhysicalQoH,
                     ValueOnHand = x.AvgCost * ((decimal)x.PhysicalQoH),
                     Name = x.Product.ManufacturerAttribute.Name
                 }).GroupBy(x => x.Name);

                //Get the turns info
                var turnRateData = invTurns.Join(context.Products, turns => turns.ProductId, product => product.ProductID, (turns, product) => new
                {
                    Manufacturer = product.ManufacturerAttribute.Name,
                    AvgValueOnHand = turns.AvgValueOnHand,
                    Cogs = turns.Cogs,
                    Turns = (turns.AvgValueOnHand != 0) ? (turns.Cogs / turns.AvgValueOnHand) : 0
                }).GroupBy(x => x.Manufacturer).ToList();

                //Get all active manufacturers that have products
                var manufacturers = context.Manufacturers.AsExpandable().Where(manufacturer => manufacturer.Products.Any() && manufacturer.Active);

                // Select accordingly.
                var data =
                    manufacturers.Select(manufacturer => new TModelType()
                    {
                        NumberOfDays = numberOfDays,
                        Manufacturer = manufacturer.Name,
                    })
                    .OrderBy(x => x.Manufacturer).ToList()
                    .GroupJoin(itemSoldData, c => c.Manufacturer, c => c.Key, (c, c2) => new { outer = c, group = c2 })
                    .SelectMany(x => x.group.DefaultIfEmpty(), (x, y) => new { outer = x.outer, inner = y })
                    .GroupJoin(turnRateItemSoldData, c => c.outer.Manufacturer, c => c.Key, (c, c2) => new { outer = c, group = c2 })
                    .SelectMany(x => x.group.DefaultIfEmpty(), (x, y) => new { outer = x.outer, inner = y })
                    .GroupJoin(turnRateData, c => c.outer.outer.Manufacturer, c => c.Key, (c, c2) => new { outer = c, group = c2 })
                    .SelectMany(x => x.group.DefaultIfEmpty(), (x, y) => new TModelType()
                    {
                        NumberOfDays = x.outer.outer.outer.NumberOfDays,
                        Manufacturer = x.outer.outer.outer.Manufacturer,
                        QtySold = x.outer.outer.inner == null ? 0 : x.outer.outer.inner.Sum(s => s.QtySold),
                        Sales = x.outer.outer.inner == null ? 0 : x.outer.outer.inner.Sum(s => s.TotalSales),
                        COGS = x.outer.outer.inner == null ? 0 : x.outer.outer.inner.Sum(s => s.COGS),
                        TwelveMonthsSales = x.outer.inner == null ? 0 : x.outer.inner.Sum(s => s.TotalSales),
                        TwelveMonthCOGS = y == null ? 0 : y.Sum(t => t.Cogs),
                        TwelveMonthsAvgVoH = y == null ? 0 : y.Sum(t => t.AvgValueOnHand)
                    }).ToList(); //(left outer join)

                //When the range includes today, use the current on-hand values
                if (isTodayInRange)
                {
                    // VoH and QoH are filled from current stock only in this branch. Otherwise
                    // they are filled from the rollups.
                    foreach (var manuf in data)
                    {
                        // Runs one query per manufacturer and matches active products by name.
                        var products = context.Products.Where(x => x.Active && x.ManufacturerAttribute.Name == manuf.Manufacturer);
                        // DefaultIfEmpty(0) keeps the sum at 0 when no active products match.
                        // Products with cost 3 and quantity 2 and with cost 5 and quantity 1 give
                        // VoH 6 + 5 = 11.
                        manuf.VoH = products.Select(x => x.AverageCost * ((decimal)x.PhysicalQoH)).DefaultIfEmpty(0).Sum();
                        manuf.QoH = products.Select(x => x.PhysicalQoH).DefaultIfEmpty(0).Sum();
                    }
                }
                else
                {
                    // Otherwise use the rolled-up on-hand values
                    var rollups = allRollups.ToList();
                    foreach (var manuf in data)
                    {
                        // Flattens the rollup group whose name matches. A manufacturer without
                        // rollups gets an empty sequence, so the defaults below yield 0.
                        var rollup = rollups.Where(x => x.Key == manuf.Manufacturer).SelectMany(x => x);
                        manuf.VoH = rollup.Select(x => x.ValueOnHand).DefaultIfEmpty(0).Sum();
                        manuf.QoH = rollup.Select(x => x.QoH).DefaultIfEmpty(0).Sum();
                    }
                }

                // Totals are taken only after either branch has filled VoH. VoH is nullable, as
                // the ?? 0 below shows.
                var totalVOH = data.Sum(x => x.VoH);
                var totalSales = data.Sum(x => x.Sales);

                foreach (var manuf in data)
                {
                    // Every row carries the same grand totals, so each row's VoH and Sales can be
                    // read against them.
                    manuf.TotalVoH = totalVOH ?? 0;
                    manuf.TotalSales = totalSales;
                }
                return data.OrderBy(x => x.Manufacturer).ToList();
            }
        }



        #endregion

    }
}
