/*
 * Helpers for a XamDataGrid whose first column holds each row's id: one collects the ids of the
 * data records that pass the grid's current filters, and the other says whether any filter
 * condition is set. Together they let a caller act only on the rows that are still shown after
 * filtering.
 */
using System.Collections.Generic;
using System.Linq;
using Infragistics.Windows.DataPresenter;

namespace Axis.WPF.Common.Helpers
{
    /// <summary>
    /// <remarks>	Sept 2017 Consolidated code from the following views into this class: TaxExemptionsView, TaxClassView, TerminalSendView, and RollupCodeListView. </remarks>
    /// </summary>
    public static class SelectAllRecordsHelper
    {
        /// <summary>
        /// <remarks>	Sept 2017 Consolidated code from the following views into this class: TaxExemptionsView, TaxClassView, TerminalSendView, and RollupCodeListView. </remarks>
        /// </summary>
        /// <param name="xamDataGrid"></param>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static IEnumerable<T> GetFilteredInRecordIds<T>(XamDataGrid xamDataGrid)
        {
            List<T> recordsIds = new List<T>();
            foreach( var record in xamDataGrid.RecordManager.GetFilteredInDataRecords())
            {
                var cell = record.Cells[0];
                // The id is unboxed from the first cell to T, so T must match the field's exact
                // type; an int column read as long throws InvalidCastException.
                recordsIds.Add((T)cell.Value);
            }

            return recordsIds;
        }

        /// <summary>
        /// <remarks>	Sept 2017 Consolidated code from the following views into this class: TaxExemptionsView, TaxClassView, TerminalSendView, and RollupCodeListView. </remarks>
        /// </summary>
        /// <param name="xamDataGrid"></param>
        /// <returns></returns>
        public static bool IsUIFilterInEffect(XamDataGrid xamDataGrid)
        {
            // Only the first field layout is checked, and a filter counts only if it has a
            // condition, so empty filters give false.
            return xamDataGrid.FieldLayouts[0].RecordFilters.Any(rf => rf.Conditions.Any());
        }
    }
}
