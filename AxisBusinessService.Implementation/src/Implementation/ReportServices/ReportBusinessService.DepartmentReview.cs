/*
 * Builds one review row per active department with products, for a selected date range. The
 * figures for the range, a caller-given prior month and a twelve-month window are gathered per
 * department. Item-sold data and product rollups supply the selected range's sales, quantities and
 * stock; item-sold data supplies the prior month and twelve-month sales, and turn data supplies
 * the twelve-month cost figures. These groups are left-joined to the departments by department
 * name. Store-wide value-on-hand and sales totals are then copied onto every row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.ReportServices;
using TALLARIO.DataLayer;
using AxisDataService.Interfaces.ReportServices;
using Axis.Shared.Common.Helpers;
using UIModels.Reports;
using LinqKit;
using LinqKit.Core;

namespace AxisBusinessService.Implementation.ReportServices
{
    public partial class ReportBusinessService : BusinessServiceBase, IReportBusinessService
    {
        /// <summary>
        /// TModelType must derive from DepartmentReviewModel and have a parameterless constructor,
        /// so rows are created directly as the caller's type. The twelve-month window does not
        /// depend on startDate or endDate.
        /// </summary>
        public IEnumerable<TModelType> GetDepartmentReviewData<TModelType>(DateTime startDate, DateTime endDate, DateTime priorMonthStart, DateTime priorMonthEnd)
            where TModelType : DepartmentReviewModel, new()
        {
            // Every query on ctx is run by the ToList calls before the method returns, so nothing
            // is read after the context is disposed.
            using (var ctx = new TALLARIOEntities())
            {
                // The range is inclusive of both ends. For example, Jan 1 to Jan 31 is a 30-day
                // difference plus 1, which gives 31.
                var numberOfDays = (endDate - startDate).Days + 1;

                // This end date comes from DateUtilities, not from the parameters.
                var priorTurnMonthEnd = DateUtilities.EndOfPriorMonth;
                // This gives a twelve-month window ending at the end of the prior month. If that
                // month ends Mar 31, StartOfMonth gives Mar 1 and AddMonths(-11) gives Apr 1 of
                // the previous year.
                var priorTurnMonthStart = DateUtilities.StartOfMonth(priorTurnMonthEnd).AddMonths(-11);

                // ctx is passed in so the turn rows can be joined to ctx.Products below.
                var turnInfo = ReportDataService.GetTurnInfo(ctx, priorTurnMonthStart, priorTurnMonthEnd);
                // Each item-sold group is keyed by department name, so the joins below match
                // departments by name rather than by id.
                var itemsSoldTwelveMonths = ReportDataService.GetItemSoldReportData(priorTurnMonthStart, priorTurnMonthEnd).GroupBy(x => x.Department);
                var itemsSoldSelectedMonth = ReportDataService.GetItemSoldReportData(startDate, endDate).GroupBy(x => x.Department);
                var itemsSoldPriorMonth = ReportDataService.GetItemSoldReportData(priorMonthStart, priorMonthEnd).GroupBy(x => x.Department);

                // A rollup counts only if it covers endDate and either begins inside the range or
                // spans all of it. For Jan 1 to Jan 31, a rollup from Jan 10 to Feb 5 counts,
                // while one from Dec 20 to Jan 15 does not, because it ends before Jan 31.
                var departmentRollups = ctx.RollupProductDailies
                    .Where(
                        rollup =>
                        rollup.StoreID == StoreId &&
                        ((
                        rollup.BeginDate >= startDate.Date &&
                        rollup.BeginDate <= endDate.Date &&
                        rollup.EndDate >= endDate.Date)
                        ||
                        (rollup.BeginDate <= startDate.Date &&
                        rollup.EndDate >= endDate.Date)))
                    .Select(rollup => new
                    {
                        QoH = rollup.PhysicalQoH,
                        ValueOnHand = rollup.AvgCost * rollup.PhysicalQoH,
                        Name = rollup.Product.DepartmentAttribute.Name
                    })
                    .GroupBy(x => x.Name);

                // Turns is set to 0 when AvgValueOnHand is 0, which avoids dividing by zero.
                var departmentTurnInfo = (from turns in turnInfo
                                          join product in ctx.Products on turns.ProductId equals product.ProductID
                                          select new { Department = product.DepartmentAttribute.Name, turns.AvgValueOnHand, turns.Cogs, Turns = turns.AvgValueOnHand != 0 ? (turns.Cogs / turns.AvgValueOnHand) : 0 })
                                          .GroupBy(x => x.Department)
                                          .ToList();

                // Departments without any product, or inactive ones, get no row at all.
                var departments = ctx.Departments.AsExpandable()
                                                 .Where(department => department.Products.Any() && department.Active);

                // The departments are loaded with ToList so the joins below run in memory against
                // the grouped sequences. Each join is a left join through DefaultIfEmpty, so every
                // active department with products gets a row even when it has no sales, rollups or
                // turn data. A missing group is null and yields 0 in the fields below.
                var results = (from data in departments.Select(department => new TModelType
                                                       {
                                                           NumberOfDays = numberOfDays,
                                                           Department = department.Name
                                                       }).ToList()
                               join sm in itemsSoldSelectedMonth on data.Department equals sm.Key into smds
                               from selectedMonth in smds.DefaultIfEmpty()
                               join dr in departmentRollups on data.Department equals dr.Key into drs
                               from selectedMonthDepartmentRollup in drs.DefaultIfEmpty()
                               join pm in itemsSoldPriorMonth on data.Department equals pm.Key into pmds
                               from priorMonth in pmds.DefaultIfEmpty()
                               join sms in itemsSoldTwelveMonths on data.Department equals sms.Key into smsds
                               from twelveMonthSales in smsds.DefaultIfEmpty()
                               join ti in departmentTurnInfo on data.Department equals ti.Key into tids
                               from departmentTurns in tids.DefaultIfEmpty()
                               select new TModelType
                               {
                                   // Stock figures come from the rollups when a rollup group
                                   // exists and from the item-sold rows otherwise. For example,
                                   // with no rollup group and sold rows of QoH 3 at AvgCost 2.50
                                   // and QoH 4 at 1.00, VoH is 11.50.
                                   NumberOfDays = data.NumberOfDays,
                                   Department = data.Department,
                                   QoH = selectedMonthDepartmentRollup != null
                                       ? selectedMonthDepartmentRollup.Sum(x => x.QoH)
                                       : selectedMonth != null ? selectedMonth.Sum(x => x.QoH) : 0,
                                   VoH = selectedMonthDepartmentRollup != null
                                       ? selectedMonthDepartmentRollup.Sum(x => x.ValueOnHand)
                                       : selectedMonth != null ? selectedMonth.Sum(x => (decimal)x.QoH * x.AvgCost) : 0,
                                   QtySold = selectedMonth == null ? 0 : selectedMonth.Sum(x => x.QtySold),
                                   Sales = selectedMonth == null ? 0 : selectedMonth.Sum(x => x.TotalSales),
                                   COGS = selectedMonth == null ? 0 : selectedMonth.Sum(x => x.COGS),
                                   PMQtySold = priorMonth == null ? 0 : priorMonth.Sum(x => x.QtySold),
                                   PMSales = priorMonth == null ? 0 : priorMonth.Sum(x => x.TotalSales),
                                   PMCOGS = priorMonth == null ? 0 : priorMonth.Sum(x => x.COGS),
                                   TwelveMonthsSales = twelveMonthSales == null ? 0 : twelveMonthSales.Sum(x => x.TotalSales),
                                   TwelveMonthCOGS = departmentTurns == null ? 0 : departmentTurns.Sum(x => x.Cogs),
                                   TwelveMonthsAvgVoH = departmentTurns == null ? 0 : departmentTurns.Sum(x => x.AvgValueOnHand)
                               })
                   .ToList();

                // The totals are taken only after every department row exists, so each row carries
                // the same store-wide figures. Departments left at 0 add nothing to them.
                var totalVoH = results.Sum(g => g.VoH);
                // The totals are the sums over the returned department rows only.
                var totalSales = results.Sum(g => g.Sales);
                // Each row gets the same total, so a per-department share can be read as VoH
                // divided by TotalVoH.
                foreach (var model in results)
                {
                    model.TotalVoH = totalVoH;
                    model.TotalSales = totalSales;
                }
                // ToList returns a new list holding the same model objects.
                return results.ToList();
            }
        }
    }

}
