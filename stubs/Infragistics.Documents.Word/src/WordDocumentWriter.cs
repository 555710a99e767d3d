// Stand-in for the Infragistics WordDocumentWriter (Infragistics.Documents.Word; the library is not
// served here). It writes the document forward only, as the code calls it: paragraphs with text
// runs and line breaks, tables of rows and cells, and a horizontal line, into a .docx file made
// with DocumentFormat.OpenXml. A line shape is drawn as the paragraph's bottom border.
using System;
using System.Collections.Generic;
using System.Globalization;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace Infragistics.Documents.Word
{
    /// <summary>
    /// Builds a .docx file with DocumentFormat.OpenXml through forward-only Start and End calls
    /// that must nest. StartDocument creates the file and pushes the body onto a stack of
    /// containers. StartTable, StartTableRow and StartTableCell each append their element to the
    /// container on top and push it, and the matching End call pops it. Paragraphs go into the top
    /// container; text runs, line breaks and borders go into the paragraph opened last, and after
    /// EndParagraph those calls throw until another paragraph starts. Lengths are converted from
    /// Unit to twips, and font sizes further to half-points. EndDocument saves the XML; Close or
    /// Dispose releases the file.
    /// </summary>
    public class WordDocumentWriter : IDisposable
    {
        private readonly string _path;
        private readonly Stack<OpenXmlCompositeElement> _containers = new Stack<OpenXmlCompositeElement>();
        private WordprocessingDocument _document;
        private W.Paragraph _paragraph;

        private WordDocumentWriter(string path)
        {
            _path = path;
        }

        /// <summary>The unit of every length and font size given to the writer.</summary>
        public UnitOfMeasurement Unit { get; set; } = UnitOfMeasurement.Point;

        public static WordDocumentWriter Create(string path)
        {
            return new WordDocumentWriter(path);
        }

        public Font CreateFont()
        {
            return new Font();
        }

        public ParagraphProperties CreateParagraphProperties()
        {
            return new ParagraphProperties();
        }

        public TableBorderProperties CreateTableBorderProperties()
        {
            return new TableBorderProperties();
        }

        public TableProperties CreateTableProperties()
        {
            return new TableProperties();
        }

        public TableRowProperties CreateTableRowProperties()
        {
            return new TableRowProperties();
        }

        public TableCellProperties CreateTableCellProperties()
        {
            return new TableCellProperties();
        }

        public void StartDocument()
        {
            _document = WordprocessingDocument.Create(_path, WordprocessingDocumentType.Document);
            var main = _document.AddMainDocumentPart();
            main.Document = new W.Document(new W.Body());
            _containers.Clear();
            _containers.Push(main.Document.Body);
        }

        public void EndDocument()
        {
            _document.MainDocumentPart.Document.Save();
        }

        public void Close()
        {
            Dispose();
        }

        public void Dispose()
        {
            _document?.Dispose();
            _document = null;
        }

        public void StartParagraph()
        {
            StartParagraph(null);
        }

        public void StartParagraph(ParagraphProperties properties)
        {
            _paragraph = new W.Paragraph();
            if (properties != null)
            {
                _paragraph.Append(new W.ParagraphProperties(new W.Justification { Val = ToJustification(properties.Alignment) }));
            }

            _containers.Peek().Append(_paragraph);
        }

        public void EndParagraph()
        {
            _paragraph = null;
        }

        public void AddTextRun(string text)
        {
            AddTextRun(text, null);
        }

        /// <summary>Adds text to the open paragraph; a tab character becomes a tab.</summary>
        public void AddTextRun(string text, Font font)
        {
            var run = new W.Run();
            if (font != null && (font.Bold || font.Size.HasValue))
            {
                var runProperties = new W.RunProperties();
                if (font.Bold) runProperties.Append(new W.Bold());
                if (font.Size.HasValue)
                {
                    var halfPoints = Math.Round(ToTwips(font.Size.Value) / 10.0);
                    runProperties.Append(new W.FontSize { Val = halfPoints.ToString(CultureInfo.InvariantCulture) });
                }

                run.Append(runProperties);
            }

            var parts = (text ?? string.Empty).Split('\t');
            for (var i = 0; i < parts.Length; i++)
            {
                if (i > 0) run.Append(new W.TabChar());
                if (parts[i].Length > 0) run.Append(new W.Text(parts[i]) { Space = SpaceProcessingModeValues.Preserve });
            }

            CurrentParagraph.Append(run);
        }

        public void AddNewLine()
        {
            CurrentParagraph.Append(new W.Run(new W.Break()));
        }

        /// <summary>Adds a shape to the open paragraph; a line is drawn as its bottom border.</summary>
        public void AddInlineShape(ShapeType shapeType, System.Windows.Size size)
        {
            var paragraphProperties = CurrentParagraph.GetFirstChild<W.ParagraphProperties>();
            if (paragraphProperties == null)
            {
                paragraphProperties = new W.ParagraphProperties();
                CurrentParagraph.PrependChild(paragraphProperties);
            }

            // The shape type and size are ignored here, so every inline shape becomes a single
            // black bottom border on the paragraph; the Infragistics writer inserts an actual
            // shape instead.
            paragraphProperties.PrependChild(new W.ParagraphBorders(new W.BottomBorder { Val = W.BorderValues.Single, Size = 6, Color = "000000" }));
        }

        public void StartTable(int columnCount, TableProperties properties)
        {
            var table = new W.Table();
            var tableProperties = new W.TableProperties();
            if (properties != null)
            {
                tableProperties.Append(new W.TableJustification { Val = ToTableJustification(properties.Alignment) });
                tableProperties.Append(CreateBorders(properties.BorderProperties));
                tableProperties.Append(new W.TableLayout
                {
                    Type = properties.Layout == TableLayout.Fixed ? W.TableLayoutValues.Fixed : W.TableLayoutValues.Autofit
                });
            }

            table.Append(tableProperties);
            var grid = new W.TableGrid();
            for (var i = 0; i < columnCount; i++)
            {
                grid.Append(new W.GridColumn());
            }

            table.Append(grid);
            _containers.Peek().Append(table);
            _containers.Push(table);
        }

        public void EndTable()
        {
            _containers.Pop();
        }

        public void StartTableRow(TableRowProperties properties)
        {
            var row = new W.TableRow();
            if (properties != null && properties.IsHeaderRow)
            {
                row.Append(new W.TableRowProperties(new W.TableHeader()));
            }

            _containers.Peek().Append(row);
            _containers.Push(row);
        }

        public void EndTableRow()
        {
            _containers.Pop();
        }

        public void StartTableCell(TableCellProperties properties)
        {
            var cell = new W.TableCell();
            var cellProperties = new W.TableCellProperties();
            if (properties?.PreferredWidth != null)
            {
                cellProperties.Append(new W.TableCellWidth
                {
                    Width = Math.Round(ToTwips(properties.PreferredWidth.Value)).ToString(CultureInfo.InvariantCulture),
                    Type = W.TableWidthUnitValues.Dxa
                });
            }

            if (properties != null && properties.TextDirection != TableCellTextDirection.LeftToRightTopToBottom)
            {
                var direction = new W.TextDirection();
                direction.SetAttribute(new OpenXmlAttribute("w", "val", "http://schemas.openxmlformats.org/wordprocessingml/2006/main", ToTextDirection(properties.TextDirection)));
                cellProperties.Append(direction);
            }

            cell.Append(cellProperties);
            _containers.Peek().Append(cell);
            _containers.Push(cell);
        }

        public void EndTableCell()
        {
            var cell = _containers.Pop();
            // A cell must end with a paragraph.
            if (cell.GetFirstChild<W.Paragraph>() == null)
            {
                cell.Append(new W.Paragraph());
            }
        }

        private W.Paragraph CurrentParagraph
        {
            get
            {
                if (_paragraph == null) throw new InvalidOperationException("No paragraph is open.");
                return _paragraph;
            }
        }

        private double ToTwips(double value)
        {
            switch (Unit)
            {
                case UnitOfMeasurement.Twip:
                    return value;
                case UnitOfMeasurement.Inch:
                    return value * 1440;
                case UnitOfMeasurement.Centimeter:
                    return value * 1440 / 2.54;
                case UnitOfMeasurement.Millimeter:
                    return value * 144 / 2.54;
                default:
                    return value * 20;
            }
        }

        private static W.TableBorders CreateBorders(TableBorderProperties border)
        {
            var style = ToBorder(border.Style);
            var color = string.Format(CultureInfo.InvariantCulture, "{0:X2}{1:X2}{2:X2}", border.Color.R, border.Color.G, border.Color.B);
            return new W.TableBorders(
                new W.TopBorder { Val = style, Size = 4, Color = color },
                new W.LeftBorder { Val = style, Size = 4, Color = color },
                new W.BottomBorder { Val = style, Size = 4, Color = color },
                new W.RightBorder { Val = style, Size = 4, Color = color },
                new W.InsideHorizontalBorder { Val = style, Size = 4, Color = color },
                new W.InsideVerticalBorder { Val = style, Size = 4, Color = color });
        }

        private static W.BorderValues ToBorder(TableBorderStyle style)
        {
            switch (style)
            {
                case TableBorderStyle.Single: return W.BorderValues.Single;
                case TableBorderStyle.Double: return W.BorderValues.Double;
                case TableBorderStyle.Dotted: return W.BorderValues.Dotted;
                case TableBorderStyle.Dashed: return W.BorderValues.Dashed;
                default: return W.BorderValues.None;
            }
        }

        private static W.JustificationValues ToJustification(ParagraphAlignment alignment)
        {
            switch (alignment)
            {
                case ParagraphAlignment.Center: return W.JustificationValues.Center;
                case ParagraphAlignment.Right: return W.JustificationValues.Right;
                case ParagraphAlignment.Justify: return W.JustificationValues.Both;
                default: return W.JustificationValues.Left;
            }
        }

        private static W.TableRowAlignmentValues ToTableJustification(ParagraphAlignment alignment)
        {
            switch (alignment)
            {
                case ParagraphAlignment.Center: return W.TableRowAlignmentValues.Center;
                case ParagraphAlignment.Right: return W.TableRowAlignmentValues.Right;
                default: return W.TableRowAlignmentValues.Left;
            }
        }

        private static string ToTextDirection(TableCellTextDirection direction)
        {
            switch (direction)
            {
                case TableCellTextDirection.LeftToRightTopToBottomRotated: return "lrTbV";
                case TableCellTextDirection.TopToBottomRightToLeft: return "tbRl";
                case TableCellTextDirection.BottomToTopLeftToRight: return "btLr";
                default: return "lrTb";
            }
        }
    }
}
