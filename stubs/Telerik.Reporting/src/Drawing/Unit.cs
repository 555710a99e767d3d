// Stand-in for Telerik Reporting's measurement types (Telerik.Reporting.Drawing; the library is not
// served here): Unit, UnitType, PointU, SizeU and MarginsU, with only the members the code uses.
namespace Telerik.Reporting.Drawing
{
    /// <summary>The unit a length is given in.</summary>
    public enum UnitType
    {
        Pixel,
        Point,
        Pica,
        Inch,
        Mm,
        Cm
    }

    /// <summary>
    /// A length with its unit.
    /// </summary>
    public struct Unit
    {
        public Unit(double value, UnitType type)
        {
            Value = value;
            Type = type;
        }

        public double Value { get; }

        public UnitType Type { get; }

        public static Unit Inch(double value)
        {
            return new Unit(value, UnitType.Inch);
        }

        public static Unit Point(double value)
        {
            return new Unit(value, UnitType.Point);
        }
    }

    /// <summary>A position: distance from the left and from the top of the container.</summary>
    public struct PointU
    {
        public PointU(Unit x, Unit y)
        {
            X = x;
            Y = y;
        }

        public Unit X { get; }

        public Unit Y { get; }
    }

    /// <summary>A size: width and height.</summary>
    public struct SizeU
    {
        public SizeU(Unit width, Unit height)
        {
            Width = width;
            Height = height;
        }

        public Unit Width { get; }

        public Unit Height { get; }
    }

    /// <summary>Page margins.</summary>
    public struct MarginsU
    {
        public MarginsU(Unit left, Unit right, Unit top, Unit bottom)
        {
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;
        }

        public Unit Left { get; }

        public Unit Right { get; }

        public Unit Top { get; }

        public Unit Bottom { get; }
    }
}
