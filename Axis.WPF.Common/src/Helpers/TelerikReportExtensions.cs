/*
 * Writes values into Telerik Reporting report parameters, skipping parameters the report does not
 * define. SetGroupByParameters takes a key-to-display-name dictionary such as the one from
 * GetGroupings and fills GroupBy1/GroupByDisplay1, GroupBy2/GroupByDisplay2 and so on, in
 * enumeration order.
 */
using System.Collections.Generic;
using Telerik.Reporting;

namespace Axis.WPF.Common.Helpers
{
    public static class TelerikReportExtensions
    {
        #region Report Properties

        /// <summary>
        /// Sets the value of a parameter name.
        /// </summary>
        /// <param name="report">The current report.</param>
        /// <param name="parameterName">Name of the parameter.</param>
        /// <param name="value">The value.</param>
        public static void SetParameter(this Report report, string parameterName, object value)
        {
            // A parameter the report lacks is ignored instead of raising an error.
            if (report.ReportParameters.Contains(parameterName))
            {
                report.ReportParameters[parameterName].Value = value;
            }
        }

        /// <summary>
        /// Sets the group by parameters for the report using a given groupings dictionary.
        /// </summary>
        /// <param name="report">The report.</param>
        /// <param name="groupings">The groupings dictionary.</param>
        public static void SetGroupByParameters(this Report report, Dictionary<string, string> groupings)
        {
            if (groupings == null)
            {
                return;
            }
            var index = 1;
            foreach (var grouping in groupings)
            {
                var groupBy = report.ReportParameters["GroupBy" + index];
                var groupByDisplay = report.ReportParameters["GroupByDisplay" + index];
                // Stops at the first missing GroupBy slot. For example, three groupings against a
                // report with only GroupBy1 and GroupBy2 fill two slots and drop the third.
                // GroupByDisplay slots are optional.
                if (groupBy == null)
                {
                    return;
                }
                groupBy.Value = grouping.Key;

                if (groupByDisplay != null)
                {
                    groupByDisplay.Value = grouping.Value;
                }

                index++;
            }
        }

        #endregion
    }
}
