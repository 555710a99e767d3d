// Stand-in for Telerik Reporting's report items (the library is not served here): the item base
// with its position, size, style, children, anchoring, conditional formatting and action; the
// sections, text boxes, HTML text boxes and picture boxes the Form 4473 pages lay out.
using System;
using System.Collections.ObjectModel;
using System.Linq;
using Telerik.Reporting.Drawing;

namespace Telerik.Reporting
{
    /// <summary>Which container edges an item keeps its distance to.</summary>
    [Flags]
    public enum AnchoringStyles
    {
        None = 0,
        Top = 1,
        Bottom = 2,
        Left = 4,
        Right = 8
    }

    /// <summary>
    /// Any item of a report, the report itself included.
    /// </summary>
    public abstract class ReportItemBase
    {
        public string Name { get; set; }

        public PointU Location { get; set; }

        public SizeU Size { get; set; }

        public Unit Width
        {
            get { return Size.Width; }
            set { Size = new SizeU(value, Size.Height); }
        }

        public Unit Height
        {
            get { return Size.Height; }
            set { Size = new SizeU(Size.Width, value); }
        }

        public Style Style { get; } = new Style();

        public ReportItemCollection Items { get; } = new ReportItemCollection();

        public AnchoringStyles Anchoring { get; set; } = AnchoringStyles.Top | AnchoringStyles.Left;

        public ConditionalFormatting ConditionalFormatting { get; } = new ConditionalFormatting();

        /// <summary>What happens when the item is clicked in a viewer; null for nothing.</summary>
        public IAction Action { get; set; }
    }

    /// <summary>
    /// The children of an item.
    /// </summary>
    public class ReportItemCollection : Collection<ReportItemBase>
    {
        public void AddRange(ReportItemBase[] items)
        {
            foreach (var item in items) Add(item);
        }

        /// <summary>Removes the first child with the given name; does nothing when there is none.</summary>
        public void RemoveByKey(string key)
        {
            var item = this.FirstOrDefault(x => x.Name == key);
            if (item != null) Remove(item);
        }
    }

    public class DetailSection : ReportItemBase
    {
    }

    public class PageHeaderSection : ReportItemBase
    {
    }

    public class PageFooterSection : ReportItemBase
    {
    }

    /// <summary>An item showing text; Value is literal text or an expression such as "=Fields.LastName".</summary>
    public abstract class TextItemBase : ReportItemBase
    {
        public string Value { get; set; } = string.Empty;

        public bool CanGrow { get; set; } = true;
    }

    public class TextBox : TextItemBase
    {
        /// <summary>The format string applied to the value, e.g. "{0:d}".</summary>
        public string Format { get; set; }
    }

    /// <summary>A text item whose value is a piece of HTML.</summary>
    public class HtmlTextBox : TextItemBase
    {
    }

    /// <summary>A picture; Value is an image, a file path or an expression.</summary>
    public class PictureBox : ReportItemBase
    {
        public object Value { get; set; }

        public string MimeType { get; set; }

        public ImageSizeMode Sizing { get; set; } = ImageSizeMode.ScaleProportional;
    }
}
