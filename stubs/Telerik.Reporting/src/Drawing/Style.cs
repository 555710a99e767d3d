// Stand-in for Telerik Reporting's styling types (Telerik.Reporting.Drawing; the library is not
// served here): Style with its font, alignment, colours, borders and padding, style rules and
// selectors, formatting rules and the image sizing modes.
using System;
using System.Collections.ObjectModel;
using System.Drawing;

namespace Telerik.Reporting.Drawing
{
    public enum HorizontalAlign
    {
        Left,
        Center,
        Right,
        Justify
    }

    public enum VerticalAlign
    {
        Top,
        Middle,
        Bottom
    }

    public enum BorderType
    {
        None,
        Solid,
        Dashed,
        Dotted,
        Double
    }

    /// <summary>How a picture fills its box.</summary>
    public enum ImageSizeMode
    {
        AutoSize,
        Center,
        Normal,
        ScaleProportional,
        Stretch
    }

    /// <summary>
    /// The look of a report item.
    /// </summary>
    public class Style
    {
        public FontInfo Font { get; } = new FontInfo();

        public HorizontalAlign TextAlign { get; set; }

        public VerticalAlign VerticalAlign { get; set; }

        public Color BackgroundColor { get; set; } = Color.Transparent;

        public Color Color { get; set; } = Color.Black;

        public BorderStyle BorderStyle { get; } = new BorderStyle();

        public BorderColor BorderColor { get; } = new BorderColor();

        public Padding Padding { get; } = new Padding();
    }

    /// <summary>The font of a style.</summary>
    public class FontInfo
    {
        public Unit Size { get; set; } = Unit.Point(10);
    }

    /// <summary>Border line types; a side left unset takes Default.</summary>
    public class BorderStyle
    {
        public BorderType Default { get; set; }

        public BorderType? Top { get; set; }

        public BorderType? Bottom { get; set; }

        public BorderType? Left { get; set; }

        public BorderType? Right { get; set; }
    }

    /// <summary>Border colours; a side left unset takes Default.</summary>
    public class BorderColor
    {
        public Color Default { get; set; } = Color.Black;

        public Color? Top { get; set; }

        public Color? Bottom { get; set; }

        public Color? Left { get; set; }

        public Color? Right { get; set; }
    }

    /// <summary>Inner spacing.</summary>
    public class Padding
    {
        public Unit Left { get; set; }

        public Unit Right { get; set; }

        public Unit Top { get; set; }

        public Unit Bottom { get; set; }
    }

    /// <summary>Chooses the items a style rule applies to.</summary>
    public interface ISelector
    {
        bool Matches(ReportItemBase item);
    }

    /// <summary>Selects the items of one type or a type derived from it.</summary>
    public class TypeSelector : ISelector
    {
        public TypeSelector(Type type)
        {
            Type = type;
        }

        public Type Type { get; }

        public bool Matches(ReportItemBase item)
        {
            return item != null && Type.IsInstanceOfType(item);
        }
    }

    /// <summary>A style applied to every item its selectors match.</summary>
    public class StyleRule
    {
        public SelectorCollection Selectors { get; } = new SelectorCollection();

        public Style Style { get; } = new Style();
    }

    public class SelectorCollection : Collection<ISelector>
    {
        public void AddRange(ISelector[] selectors)
        {
            foreach (var selector in selectors) Add(selector);
        }
    }

    /// <summary>The style rules of a report.</summary>
    public class StyleSheet : Collection<StyleRule>
    {
        public void AddRange(StyleRule[] rules)
        {
            foreach (var rule in rules) Add(rule);
        }
    }

    /// <summary>A style applied to an item when all of its filters hold.</summary>
    public class FormattingRule
    {
        public FilterCollection Filters { get; } = new FilterCollection();

        public Style Style { get; } = new Style();
    }

    public class ConditionalFormatting : Collection<FormattingRule>
    {
        public void AddRange(FormattingRule[] rules)
        {
            foreach (var rule in rules) Add(rule);
        }
    }
}
