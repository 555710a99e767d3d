// Stand-in for Telerik's spreadsheet model (Telerik.Windows.Documents.Spreadsheet.Model; the library
// is not served here): a workbook of worksheets whose cells hold a value, a number format, bold and
// borders. Only the members VALSAVEX.Common.Infrastructure's ExcelExporter calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Telerik.Windows.Documents.Spreadsheet.Model
{
    /// <summary>
    /// A workbook held in memory.
    /// </summary>
    public class Workbook
    {
        public WorksheetCollection Worksheets { get; } = new WorksheetCollection();
    }

    /// <summary>
    /// The worksheets of a workbook, in order.
    /// </summary>
    public class WorksheetCollection : IEnumerable<Worksheet>
    {
        private readonly List<Worksheet> _worksheets = new List<Worksheet>();

        /// <summary>Adds a worksheet named "Sheet" + its number.</summary>
        public Worksheet Add()
        {
            var worksheet = new Worksheet("Sheet" + (_worksheets.Count + 1));
            _worksheets.Add(worksheet);
            return worksheet;
        }

        public int Count
        {
            get { return _worksheets.Count; }
        }

        public IEnumerator<Worksheet> GetEnumerator()
        {
            return _worksheets.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// A worksheet: its cells by zero-based row and column.
    /// </summary>
    public class Worksheet
    {
        internal Worksheet(string name)
        {
            Name = name;
            Cells = new Cells(this);
            Columns = new Columns(this);
        }

        public string Name { get; }

        public Cells Cells { get; }

        public Columns Columns { get; }

        /// <summary>The smallest range from A1 that holds every cell written to; A1 alone when none is.</summary>
        public CellRange UsedCellRange
        {
            get
            {
                if (CellData.Count == 0) return new CellRange(0, 0, 0, 0);
                return new CellRange(0, 0, CellData.Keys.Max(key => key.Item1), CellData.Keys.Max(key => key.Item2));
            }
        }

        /// <summary>The zero-based columns whose width fits their content.</summary>
        internal HashSet<int> AutoFitColumns { get; } = new HashSet<int>();

        internal Dictionary<Tuple<int, int>, CellData> CellData { get; } = new Dictionary<Tuple<int, int>, CellData>();

        internal CellData GetOrAddCell(int row, int column)
        {
            var key = Tuple.Create(row, column);
            CellData cell;
            if (!CellData.TryGetValue(key, out cell))
            {
                cell = new CellData();
                CellData.Add(key, cell);
            }

            return cell;
        }
    }

    /// <summary>What one cell holds.</summary>
    internal class CellData
    {
        public object Value { get; set; }

        public bool IsBold { get; set; }

        public string Format { get; set; }

        public CellBorders Borders { get; set; }
    }

    /// <summary>
    /// Selects cells of a worksheet.
    /// </summary>
    public class Cells
    {
        private readonly Worksheet _worksheet;

        internal Cells(Worksheet worksheet)
        {
            _worksheet = worksheet;
        }

        public CellSelection this[int rowIndex, int columnIndex]
        {
            get { return new CellSelection(_worksheet, new CellRange(rowIndex, columnIndex, rowIndex, columnIndex)); }
        }

        public CellSelection this[int fromRowIndex, int fromColumnIndex, int toRowIndex, int toColumnIndex]
        {
            get { return new CellSelection(_worksheet, new CellRange(fromRowIndex, fromColumnIndex, toRowIndex, toColumnIndex)); }
        }
    }

    /// <summary>
    /// Selects columns of a worksheet.
    /// </summary>
    public class Columns
    {
        private readonly Worksheet _worksheet;

        internal Columns(Worksheet worksheet)
        {
            _worksheet = worksheet;
        }

        public ColumnSelection this[CellRange range]
        {
            get { return new ColumnSelection(_worksheet, range); }
        }
    }

    /// <summary>
    /// A rectangle of cells, by zero-based indexes, both ends included.
    /// </summary>
    public class CellRange
    {
        public CellRange(int fromRowIndex, int fromColumnIndex, int toRowIndex, int toColumnIndex)
        {
            FromRowIndex = Math.Min(fromRowIndex, toRowIndex);
            FromColumnIndex = Math.Min(fromColumnIndex, toColumnIndex);
            ToRowIndex = Math.Max(fromRowIndex, toRowIndex);
            ToColumnIndex = Math.Max(fromColumnIndex, toColumnIndex);
        }

        public int FromRowIndex { get; }

        public int FromColumnIndex { get; }

        public int ToRowIndex { get; }

        public int ToColumnIndex { get; }

        public int RowCount
        {
            get { return ToRowIndex - FromRowIndex + 1; }
        }

        public int ColumnCount
        {
            get { return ToColumnIndex - FromColumnIndex + 1; }
        }
    }

    /// <summary>
    /// Sets the value or formatting of every cell in a range.
    /// </summary>
    public class CellSelection
    {
        private readonly Worksheet _worksheet;
        private readonly CellRange _range;

        internal CellSelection(Worksheet worksheet, CellRange range)
        {
            _worksheet = worksheet;
            _range = range;
        }

        public void SetValue(string value)
        {
            Apply(cell => cell.Value = value);
        }

        public void SetValue(double value)
        {
            Apply(cell => cell.Value = value);
        }

        public void SetValue(DateTime value)
        {
            Apply(cell => cell.Value = value);
        }

        public void SetValue(bool value)
        {
            Apply(cell => cell.Value = value);
        }

        public void SetIsBold(bool value = true)
        {
            Apply(cell => cell.IsBold = value);
        }

        public void SetFormat(CellValueFormat format)
        {
            Apply(cell => cell.Format = format?.FormatString);
        }

        public void SetBorders(CellBorders borders)
        {
            Apply(cell => cell.Borders = borders);
        }

        private void Apply(Action<CellData> change)
        {
            for (var row = _range.FromRowIndex; row <= _range.ToRowIndex; row++)
            {
                for (var column = _range.FromColumnIndex; column <= _range.ToColumnIndex; column++)
                {
                    change(_worksheet.GetOrAddCell(row, column));
                }
            }
        }
    }

    /// <summary>
    /// Sets the width of the columns in a range.
    /// </summary>
    public class ColumnSelection
    {
        private readonly Worksheet _worksheet;
        private readonly CellRange _range;

        internal ColumnSelection(Worksheet worksheet, CellRange range)
        {
            _worksheet = worksheet;
            _range = range;
        }

        /// <summary>Makes each column as wide as its content.</summary>
        public void AutoFitWidth()
        {
            for (var column = _range.FromColumnIndex; column <= _range.ToColumnIndex; column++)
            {
                _worksheet.AutoFitColumns.Add(column);
            }
        }
    }

    /// <summary>A number format, such as "@" for text or "0.00".</summary>
    public class CellValueFormat
    {
        public CellValueFormat(string formatString)
        {
            FormatString = formatString;
        }

        public string FormatString { get; }
    }
}
