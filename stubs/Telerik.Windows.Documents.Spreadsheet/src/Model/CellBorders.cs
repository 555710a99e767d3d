// Stand-in for Telerik's spreadsheet borders and colours (Telerik.Windows.Documents.Spreadsheet.Model;
// the library is not served here): only the members VALSAVEX.Common.Infrastructure's ExcelExporter calls.
namespace Telerik.Windows.Documents.Spreadsheet.Model
{
    public enum CellBorderStyle
    {
        None,
        Hair,
        Dotted,
        DashDotDot,
        DashDot,
        Dashed,
        Thin,
        MediumDashDotDot,
        SlantDashDot,
        MediumDashDot,
        MediumDashed,
        Medium,
        Thick,
        Double
    }

    /// <summary>An ARGB colour.</summary>
    public class ThemableColor
    {
        private ThemableColor(byte a, byte r, byte g, byte b)
        {
            A = a;
            R = r;
            G = g;
            B = b;
        }

        public byte A { get; }

        public byte R { get; }

        public byte G { get; }

        public byte B { get; }

        public static ThemableColor FromArgb(byte alpha, byte red, byte green, byte blue)
        {
            return new ThemableColor(alpha, red, green, blue);
        }
    }

    /// <summary>One side's border: line style and colour.</summary>
    public class CellBorder
    {
        public CellBorder(CellBorderStyle style, ThemableColor color)
        {
            Style = style;
            Color = color;
        }

        public CellBorderStyle Style { get; }

        public ThemableColor Color { get; }
    }

    /// <summary>The borders of a cell; a side left null is not drawn.</summary>
    public class CellBorders
    {
        public CellBorder Left { get; set; }

        public CellBorder Top { get; set; }

        public CellBorder Right { get; set; }

        public CellBorder Bottom { get; set; }
    }
}
