// Stand-in for the Infragistics Excel Worksheet, WorksheetRow and WorksheetCell
// (Infragistics.Documents.Excel is not served here). Only the members the code calls.
using System.Collections.Generic;
using System.Linq;
using ClosedXML.Excel;

namespace Infragistics.Documents.Excel
{
    /// <summary>
    /// A worksheet: the rows that hold any value.
    /// </summary>
    public class Worksheet
    {
        internal Worksheet(IXLWorksheet sheet)
        {
            Rows = sheet.RowsUsed().Select(row => new WorksheetRow(row)).ToList();
        }

        /// <summary>The rows that hold a value, top to bottom.</summary>
        public IEnumerable<WorksheetRow> Rows { get; }
    }

    /// <summary>
    /// A worksheet row.
    /// </summary>
    public class WorksheetRow
    {
        internal WorksheetRow(IXLRow row)
        {
            Index = row.RowNumber() - 1;
            Cells = row.CellsUsed().Select(cell => new WorksheetCell(cell)).ToList();
        }

        /// <summary>Zero-based row index.</summary>
        public int Index { get; }

        /// <summary>The cells of the row that hold a value, left to right.</summary>
        public IEnumerable<WorksheetCell> Cells { get; }
    }

    /// <summary>
    /// A worksheet cell.
    /// </summary>
    public class WorksheetCell
    {
        internal WorksheetCell(IXLCell cell)
        {
            ColumnIndex = cell.Address.ColumnNumber - 1;
            Value = cell.IsEmpty() ? null : cell.Value;
        }

        /// <summary>Zero-based column index.</summary>
        public int ColumnIndex { get; }

        /// <summary>The cell's value; null when the cell is empty.</summary>
        public object Value { get; }
    }
}
