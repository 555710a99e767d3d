/*
 * Builds the dashboard's department review and manufacturer sales reports from item sales rows.
 * Each public method hands its four quarter periods and a twelve-month period to a generic private
 * routine. That routine calls FindReportingDates to choose the latest given quarter as the
 * reporting window. It then fetches rows through RetrieveManufacturerReports, waiting on each
 * task's Result. It groups the rows by department or manufacturer and left-joins the groups onto
 * one row per key found in that window. The finished rows are sorted by value on hand and then by
 * sales, both descending.
 */
namespace AxisBusinessService.Implementation.ReportServices
{
    using AxisDataService.Interfaces.ReportServices;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using UIModels.Reports;

    /// <summary>
    /// This is report business service.
    /// </summary>
    public partial class ReportBusinessService
    {
        #region "Dashboard"

        /// <summary>
        /// This method is used to get the department review details.
        /// </summary>
        /// <param name="firstQuarterDates">first quarter dates.</param>
        /// <param name="secondQuarterDates">second quarter dates.</param>
        /// <param name="thirdQuarterDates">third quarter dates.</param>
        /// <param name="fourthQuarterDates">fourth quarter dates.</param>
        /// <param name="twelveMonthDates">twelve month dates</param>
        /// <returns>Returns the fetched details.</returns>
        public IEnumerable<DepartmentReviewModel> GetDepartmentReviewReport(AxisDataService.Interfaces.ReportServices.Period firstQuarterDates, AxisDataService.Interfaces.ReportServices.Period secondQuarterDates, AxisDataService.Interfaces.ReportServices.Period thirdQuarterDates, AxisDataService.Interfaces.ReportServices.Period fourthQuarterDates, AxisDataService.Interfaces.ReportServices.Period twelveMonthDates)
        {
            // Uses the department routine with the base DepartmentReviewModel, so the result holds
            // selected-window, prior-month and twelve-month totals per department.
            return this.PerformDepartmentReporting<DepartmentReviewModel>(firstQuarterDates, secondQuarterDates, thirdQuarterDates, fourthQuarterDates, twelveMonthDates);
        }

        /// <summary>
        /// This method is used to get the manufacturer review report.
        /// </summary>
        /// <param name="firstQuarterDates">first quarter dates.</param>
        /// <param name="secondQuarterDates">second quarter dates.</param>
        /// <param name="thirdQuarterDates">third quarter dates.</param>
        /// <param name="fourthQuarterDates">fourth quarter dates.</param>
        /// <param name="twelveMonthDates">twelve month dates</param>
        /// <returns>Returns the fetched details.</returns>
        public IEnumerable<ManufacturerSalesReportModel> GetManufacturerSalesReport(AxisDataService.Interfaces.ReportServices.Period firstQuarterDates, AxisDataService.Interfaces.ReportServices.Period secondQuarterDates, AxisDataService.Interfaces.ReportServices.Period thirdQuarterDates, AxisDataService.Interfaces.ReportServices.Period fourthQuarterDates, AxisDataService.Interfaces.ReportServices.Period twelveMonthDates)
        {
            // Uses the manufacturer routine, which works like the department one but has no
            // prior-month figures and adds a name tie-break to the sort.
            return this.PerformManufacturerReporting<ManufacturerSalesReportModel>(firstQuarterDates, secondQuarterDates, thirdQuarterDates, fourthQuarterDates, twelveMonthDates);
        }

        #endregion
        #region "Private Methods"

        #region Shared Private Method for Reports

        /// <summary>Performs the department reporting.</summary>
        /// <typeparam name="TModelType">The type of the model type.</typeparam>
        /// <param name="firstQuarterDates">The first quarter dates.</param>
        /// <param name="secondQuarterDates">The second quarter dates.</param>
        /// <param name="thirdQuarterDates">The third quarter dates.</param>
        /// <param name="fourthQuarterDates">The fourth quarter dates.</param>
        /// <param name="twelveMonthDates">The twelve month dates.</param>
        /// <returns>Returns the reports for all the date ranges.</returns>
        private IEnumerable<TModelType> PerformDepartmentReporting<TModelType>(AxisDataService.Interfaces.ReportServices.Period firstQuarterDates, AxisDataService.Interfaces.ReportServices.Period secondQuarterDates, AxisDataService.Interfaces.ReportServices.Period thirdQuarterDates, AxisDataService.Interfaces.ReportServices.Period fourthQuarterDates, AxisDataService.Interfaces.ReportServices.Period twelveMonthDates)
            where TModelType : DepartmentReviewModel, new()
        {
            // The window comes from the last non-null quarter. NumberOfDays counts both ends, so 1
            // Jan to 31 Mar of a non-leap year gives 89 + 1 = 90. If every quarter is null, both
            // dates stay at the DateTime default and the count is 1.
            DateTime startDate;
            DateTime endDate;
            FindReportingDates(firstQuarterDates, secondQuarterDates, thirdQuarterDates, fourthQuarterDates, out startDate, out endDate);
            int numberOfDays = (endDate - startDate).Days + 1;

            // Result blocks until each fetch finishes, and the three fetches run one after
            // another. A failed task surfaces here as an AggregateException.
            IEnumerable<ItemSoldReportUIModel> selectedMonthResults = this.RetrieveManufacturerReports(startDate, endDate).Result;
            // The prior window runs from one calendar month before startDate to the day before it.
            // For example, a start of 1 Apr gives 1 Mar to 31 Mar, and a start of 15 Apr gives 15
            // Mar to 14 Apr.
            IEnumerable<ItemSoldReportUIModel> priorMonthResults = this.RetrieveManufacturerReports(startDate.AddMonths(-1), startDate.AddDays(-1)).Result;
            // The twelve-month period must be non-null and must have both StartDate and EndDate
            // set; otherwise the Value access throws.
            IEnumerable<ItemSoldReportUIModel> twelveMonthResults = this.RetrieveManufacturerReports(twelveMonthDates.StartDate.Value, twelveMonthDates.EndDate.Value).Result;

            // These groupings are deferred queries. The department query is enumerated once by the
            // ToList below and again inside the join.
            var departmentGroups = from sales in selectedMonthResults
                                   group sales by sales.Department;

            // Keeps value on hand as a per-row product, so a department's VoH is the sum of QoH
            // times AvgCost for each row. Rows with QoH 2 at cost 5 and QoH 3 at cost 10 give 10 +
            // 30 = 40, not the product of the sums.
            var departmentRollups = from sales in selectedMonthResults
                                    group new { sales.QoH, ValueOnHand = sales.QoH * sales.AvgCost, sales.Department } by sales.Department;

            var priorMonthGroups = from sales in priorMonthResults
                                   group sales by sales.Department;

            var twelveMonthGroups = from sales in twelveMonthResults
                                    group sales by sales.Department;

            // Each twelve-month row contributes one twelfth of its QoH times AvgCost. If a
            // department has one row per month, the sum is the monthly average; for example,
            // twelve rows worth 120 each add 10 apiece, for 120.
            var departmentTurnGroups = from sales in twelveMonthResults
                                       group new { sales.Department, Sales = sales.TotalSales, Cogs = sales.COGS, AvgValueOnHand = sales.QoH * sales.AvgCost / 12 } by sales.Department;

            // One report row is created for each department present in the selected window.
            // Departments that appear only in the prior-month or twelve-month data get no row.
            // ToList fixes this list before the joins run.
            var emptyReport = departmentGroups.Select(x => new TModelType { Department = x.Key, NumberOfDays = numberOfDays }).ToList();

            // Each join is a left join (join into, then DefaultIfEmpty), and every joined source
            // is grouped by the same key, so each department yields exactly one output row. A
            // department with no match in a source gets null for that range variable, which the
            // null checks below turn into zero. Because emptyReport comes from departmentGroups,
            // selectedMonth and the rollup always match.
            var composedDepartmentReport = from data in emptyReport
                                           join sm in departmentGroups on data.Department equals sm.Key into smds
                                           from selectedMonth in smds.DefaultIfEmpty()
                                           join smr in departmentRollups on data.Department equals smr.Key into smrs
                                           from selectedMonthDepartmentRollup in smrs.DefaultIfEmpty()
                                           join pm in priorMonthGroups on data.Department equals pm.Key into pms
                                           from priorMonth in pms.DefaultIfEmpty()
                                           join tms in twelveMonthGroups on data.Department equals tms.Key into tmss
                                           from twelveMonthSales in tmss.DefaultIfEmpty()
                                           join ti in departmentTurnGroups on data.Department equals ti.Key into tis
                                           from departmentTurns in tis.DefaultIfEmpty()
                                           select new TModelType
                                           {
                                               // QoH and VoH come from the rollup first and from
                                               // the plain group only if the rollup is missing.
                                               // TwelveMonthsSales reads twelveMonthSales, while
                                               // TwelveMonthCOGS and the average value on hand read
                                               // departmentTurns. Both of those groupings are built
                                               // from the same twelve-month rows.
                                               NumberOfDays = data.NumberOfDays,
                                               Department = data.Department,
                                               QoH = selectedMonthDepartmentRollup != null ? selectedMonthDepartmentRollup.Sum(x => x.QoH) : selectedMonth != null ? selectedMonth.Sum(x => x.QoH) : 0,
                                               VoH = selectedMonthDepartmentRollup != null ? selectedMonthDepartmentRollup.Sum(x => x.ValueOnHand) : selectedMonth != null ? selectedMonth.Sum(x => x.QoH) * selectedMonth.Sum(x => x.AvgCost) : 0,
                                               QtySold = selectedMonth == null ? 0 : selectedMonth.Sum(x => x.QtySold),
                                               Sales = selectedMonth == null ? 0 : selectedMonth.Sum(x => x.TotalSales),
                                               COGS = selectedMonth == null ? 0 : selectedMonth.Sum(x => x.COGS),
                                               PMQtySold = priorMonth == null ? 0 : priorMonth.Sum(x => x.QtySold),
                                               PMSales = priorMonth == null ? 0 : priorMonth.Sum(x => x.TotalSales),
                                               PMCOGS = priorMonth == null ? 0 : priorMonth.Sum(x => x.COGS),
                                               TwelveMonthsSales = twelveMonthSales == null ? 0 : twelveMonthSales.Sum(x => x.TotalSales),
                                               TwelveMonthCOGS = departmentTurns == null ? 0 : departmentTurns.Sum(x => x.Cogs),
                                               TwelveMonthsAvgVoH = departmentTurns == null ? 0 : departmentTurns.Sum(x => x.AvgValueOnHand)
                                           };

            // Sorts by VoH and then by Sales, both descending. Rows equal on both keep their join
            // order, because OrderBy is stable. The sequence is deferred, so the joins and sums
            // run when the caller enumerates it and again on every later enumeration.
            return composedDepartmentReport.OrderByDescending(g => g.VoH).ThenByDescending(g => g.Sales);
        }

        /// <summary>Performs the manufacturer reporting.</summary>
        /// <typeparam name="TModelType">The type of the model type.</typeparam>
        /// <param name="firstQuarterDates">The first quarter dates.</param>
        /// <param name="secondQuarterDates">The second quarter dates.</param>
        /// <param name="thirdQuarterDates">The third quarter dates.</param>
        /// <param name="fourthQuarterDates">The fourth quarter dates.</param>
        /// <param name="twelveMonthDates">The twelve month dates.</param>
        /// <returns>Returns the reports for all the date ranges.</returns>
        private IEnumerable<TModelType> PerformManufacturerReporting<TModelType>(AxisDataService.Interfaces.ReportServices.Period firstQuarterDates, AxisDataService.Interfaces.ReportServices.Period secondQuarterDates, AxisDataService.Interfaces.ReportServices.Period thirdQuarterDates, AxisDataService.Interfaces.ReportServices.Period fourthQuarterDates, AxisDataService.Interfaces.ReportServices.Period twelveMonthDates)
            where TModelType : ManufacturerSalesReportModel, new()
        {
            // Picks the reporting window and its inclusive day count the same way as the
            // department routine, with the same default when every quarter is null.
            DateTime startDate;
            DateTime endDate;
            FindReportingDates(firstQuarterDates, secondQuarterDates, thirdQuarterDates, fourthQuarterDates, out startDate, out endDate);
            int numberOfDays = (endDate - startDate).Days + 1;

            // Only two fetches are made here: the selected window and the twelve-month period,
            // whose StartDate and EndDate must both be set.
            IEnumerable<ItemSoldReportUIModel> manuFacturerResults = this.RetrieveManufacturerReports(startDate, endDate).Result;
            IEnumerable<ItemSoldReportUIModel> manTurnOverResults = this.RetrieveManufacturerReports(twelveMonthDates.StartDate.Value, twelveMonthDates.EndDate.Value).Result;

            // Groups the selected-window rows by manufacturer. These groups supply both the key
            // list and the current totals.
            var manufacturerGrouping = from sales in manuFacturerResults
                                       group sales by sales.Manufacturer;

            // Twelve-month sales and COGS totals are both taken from this grouping.
            var twelveMonthGrouping = from sales in manTurnOverResults
                                      group sales by sales.Manufacturer;

            // Supplies only the twelve-month average value on hand. Each row contributes QoH times
            // AvgCost divided by 12, as in the department report.
            var manufacturerTurnGroups = from sales in manTurnOverResults
                                         group new { sales.Manufacturer, Sales = sales.TotalSales, Cogs = sales.COGS, AvgValueOnHand = sales.QoH * sales.AvgCost / 12 } by sales.Manufacturer;

            // One report row is created for each manufacturer in the selected window.
            // Manufacturers that appear only in the twelve-month data are left out.
            var emptyReport = manufacturerGrouping.Select(x => new TModelType { Manufacturer = x.Key, NumberOfDays = numberOfDays }).ToList();

            // These are three left joins on the manufacturer key, each against a grouped source,
            // so every manufacturer yields exactly one row. Unmatched sources come through as null
            // and become zero totals.
            var composedManufacturerReport = from data in emptyReport
                                             join sm in manufacturerGrouping on data.Manufacturer equals sm.Key into smds
                                             from selectedMonth in smds.DefaultIfEmpty()
                                             join sms in twelveMonthGrouping on data.Manufacturer equals sms.Key into smsds
                                             from twelveMonthSales in smsds.DefaultIfEmpty()
                                             join ti in manufacturerTurnGroups on data.Manufacturer equals ti.Key into tis
                                             from manTurns in tis.DefaultIfEmpty()
                                             select new TModelType
                                             {
                                                 // VoH sums QoH times AvgCost row by row inside the
                                                 // selected group. No separate rollup grouping is
                                                 // needed.
                                                 NumberOfDays = data.NumberOfDays,
                                                 Manufacturer = data.Manufacturer,
                                                 QoH = selectedMonth == null ? 0 : selectedMonth.Sum(x => x.QoH),
                                                 VoH = selectedMonth == null ? 0 : selectedMonth.Sum(x => x.QoH * x.AvgCost),
                                                 QtySold = selectedMonth == null ? 0 : selectedMonth.Sum(x => x.QtySold),
                                                 Sales = selectedMonth == null ? 0 : selectedMonth.Sum(x => x.TotalSales),
                                                 COGS = selectedMonth == null ? 0 : selectedMonth.Sum(x => x.COGS),
                                                 TwelveMonthsSales = twelveMonthSales == null ? 0 : twelveMonthSales.Sum(x => x.TotalSales),
                                                 TwelveMonthCOGS = twelveMonthSales == null ? 0 : twelveMonthSales.Sum(x => x.COGS),
                                                 TwelveMonthsAvgVoH = manTurns == null ? 0 : manTurns.Sum(x => x.AvgValueOnHand)
                                             };

            // Adds an ascending manufacturer tie-break after VoH and Sales, so rows equal on both
            // figures come out in name order.
            return composedManufacturerReport.OrderByDescending(g => g.VoH).ThenByDescending(g => g.Sales).ThenBy(g => g.Manufacturer);
        }

        /// <summary>Finds the reporting dates from the last given quarter.</summary>
        /// <param name="firstQuarterDates">The first quarter dates.</param>
        /// <param name="secondQuarterDates">The second quarter dates.</param>
        /// <param name="thirdQuarterDates">The third quarter dates.</param>
        /// <param name="fourthQuarterDates">The fourth quarter dates.</param>
        /// <param name="startDate">The start date.</param>
        /// <param name="endDate">The end date.</param>
        private static void FindReportingDates(AxisDataService.Interfaces.ReportServices.Period firstQuarterDates, AxisDataService.Interfaces.ReportServices.Period secondQuarterDates, AxisDataService.Interfaces.ReportServices.Period thirdQuarterDates, AxisDataService.Interfaces.ReportServices.Period fourthQuarterDates, out DateTime startDate, out DateTime endDate)
        {
            // Both dates start at the DateTime default, which is what callers get back when no
            // quarter is supplied.
            startDate = new DateTime();
            endDate = new DateTime();
            // Each later non-null quarter overwrites the dates set by an earlier one, so the check
            // order decides which quarter wins. If the first and second quarters are given, the
            // second quarter's dates are returned.
            if (firstQuarterDates != null)
            {
                // The explicit casts throw when a supplied period's StartDate or EndDate is null.
                // A non-null period must therefore carry both dates.
                startDate = (DateTime)firstQuarterDates.StartDate;
                endDate = (DateTime)firstQuarterDates.EndDate;
            }
            if (secondQuarterDates != null)
            {
                startDate = (DateTime)secondQuarterDates.StartDate;
                endDate = (DateTime)secondQuarterDates.EndDate;
            }
            if (thirdQuarterDates != null)
            {
                startDate = (DateTime)thirdQuarterDates.StartDate;
                endDate = (DateTime)thirdQuarterDates.EndDate;
            }
            if (fourthQuarterDates != null)
            {
                startDate = (DateTime)fourthQuarterDates.StartDate;
                endDate = (DateTime)fourthQuarterDates.EndDate;
            }
        }

        #endregion
        #endregion
    }
}
