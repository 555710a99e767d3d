// Stand-in for the Infragistics Word writer's formatting types (Infragistics.Documents.Word; the
// library is not served here): units, fonts, paragraph, table, row, cell and border properties,
// with only the members the code sets. Lengths are given in the writer's Unit.
using System.Windows.Media;

namespace Infragistics.Documents.Word
{
    public enum UnitOfMeasurement
    {
        Twip,
        Point,
        Inch,
        Centimeter,
        Millimeter
    }

    public enum ParagraphAlignment
    {
        Left,
        Center,
        Right,
        Justify
    }

    public enum TableBorderStyle
    {
        None,
        Single,
        Double,
        Dotted,
        Dashed
    }

    public enum TableLayout
    {
        AutoFit,
        Fixed
    }

    public enum TableCellTextDirection
    {
        LeftToRightTopToBottom,
        LeftToRightTopToBottomRotated,
        TopToBottomRightToLeft,
        BottomToTopLeftToRight
    }

    public enum ShapeType
    {
        /// <summary>A horizontal rule across the paragraph.</summary>
        Line
    }

    /// <summary>Run formatting: bold and size (in the writer's Unit; null keeps the default).</summary>
    public class Font
    {
        internal Font()
        {
        }

        public bool Bold { get; set; }

        public float? Size { get; set; }

        public void Reset()
        {
            Bold = false;
            Size = null;
        }
    }

    public class ParagraphProperties
    {
        internal ParagraphProperties()
        {
        }

        public ParagraphAlignment Alignment { get; set; }
    }

    public class TableBorderProperties
    {
        internal TableBorderProperties()
        {
        }

        public Color Color { get; set; } = Colors.Black;

        public TableBorderStyle Style { get; set; } = TableBorderStyle.Single;
    }

    public class TableProperties
    {
        internal TableProperties()
        {
        }

        public ParagraphAlignment Alignment { get; set; }

        public TableBorderProperties BorderProperties { get; } = new TableBorderProperties();

        public TableLayout Layout { get; set; }
    }

    public class TableRowProperties
    {
        internal TableRowProperties()
        {
        }

        /// <summary>The row repeats at the top of each page the table spans.</summary>
        public bool IsHeaderRow { get; set; }
    }

    public class TableCellProperties
    {
        internal TableCellProperties()
        {
        }

        public TableCellTextDirection TextDirection { get; set; }

        /// <summary>The cell width, in the writer's Unit; null lets the table size it.</summary>
        public float? PreferredWidth { get; set; }

        public void Reset()
        {
            TextDirection = TableCellTextDirection.LeftToRightTopToBottom;
            PreferredWidth = null;
        }
    }
}
