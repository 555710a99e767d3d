// Stand-in for Telerik's xlsx format provider
// (Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx; the library is not served
// here). Export writes the workbook's cells, number formats, bold, borders and fitted column
// widths through ClosedXML.
using System;
using System.IO;
using ClosedXML.Excel;
using Telerik.Windows.Documents.Spreadsheet.Model;

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx
{
    /// <summary>
    /// Writes a workbook as an .xlsx file.
    /// </summary>
    public class XlsxFormatProvider
    {
        public void Export(Workbook workbook, Stream output)
        {
            using (var document = new XLWorkbook())
            {
                foreach (var worksheet in workbook.Worksheets)
                {
                    var sheet = document.Worksheets.Add(worksheet.Name);
                    foreach (var pair in worksheet.CellData)
                    {
                        var cell = sheet.Cell(pair.Key.Item1 + 1, pair.Key.Item2 + 1);
                        WriteCell(cell, pair.Value);
                    }

                    foreach (var column in worksheet.AutoFitColumns)
                    {
                        // ClosedXML measures the widths here, against the cells as they stand at
                        // export, so content written after AutoFitWidth was called still counts;
                        // Telerik's AutoFitWidth sizes the columns when it is called.
                        sheet.Column(column + 1).AdjustToContents();
                    }
                }

                if (document.Worksheets.Count == 0)
                {
                    document.Worksheets.Add("Sheet1");
                }

                document.SaveAs(output);
            }
        }

        private static void WriteCell(IXLCell cell, CellData data)
        {
            if (data.Format != null)
            {
                cell.Style.NumberFormat.Format = data.Format;
            }

            if (data.Value is string)
                cell.SetValue((string)data.Value);
            else if (data.Value is double)
                cell.SetValue((double)data.Value);
            else if (data.Value is DateTime)
                cell.SetValue((DateTime)data.Value);
            else if (data.Value is bool)
                cell.SetValue((bool)data.Value);

            if (data.IsBold)
            {
                cell.Style.Font.Bold = true;
            }

            if (data.Borders != null)
            {
                var border = cell.Style.Border;
                if (data.Borders.Left != null)
                {
                    border.LeftBorder = ToStyle(data.Borders.Left.Style);
                    border.LeftBorderColor = ToColor(data.Borders.Left.Color);
                }

                if (data.Borders.Top != null)
                {
                    border.TopBorder = ToStyle(data.Borders.Top.Style);
                    border.TopBorderColor = ToColor(data.Borders.Top.Color);
                }

                if (data.Borders.Right != null)
                {
                    border.RightBorder = ToStyle(data.Borders.Right.Style);
                    border.RightBorderColor = ToColor(data.Borders.Right.Color);
                }

                if (data.Borders.Bottom != null)
                {
                    border.BottomBorder = ToStyle(data.Borders.Bottom.Style);
                    border.BottomBorderColor = ToColor(data.Borders.Bottom.Color);
                }
            }
        }

        private static XLColor ToColor(ThemableColor color)
        {
            return color == null ? XLColor.Black : XLColor.FromArgb(color.A, color.R, color.G, color.B);
        }

        private static XLBorderStyleValues ToStyle(CellBorderStyle style)
        {
            switch (style)
            {
                case CellBorderStyle.Hair: return XLBorderStyleValues.Hair;
                case CellBorderStyle.Dotted: return XLBorderStyleValues.Dotted;
                case CellBorderStyle.DashDotDot: return XLBorderStyleValues.DashDotDot;
                case CellBorderStyle.DashDot: return XLBorderStyleValues.DashDot;
                case CellBorderStyle.Dashed: return XLBorderStyleValues.Dashed;
                case CellBorderStyle.Thin: return XLBorderStyleValues.Thin;
                case CellBorderStyle.MediumDashDotDot: return XLBorderStyleValues.MediumDashDotDot;
                case CellBorderStyle.SlantDashDot: return XLBorderStyleValues.SlantDashDot;
                case CellBorderStyle.MediumDashDot: return XLBorderStyleValues.MediumDashDot;
                case CellBorderStyle.MediumDashed: return XLBorderStyleValues.MediumDashed;
                case CellBorderStyle.Medium: return XLBorderStyleValues.Medium;
                case CellBorderStyle.Thick: return XLBorderStyleValues.Thick;
                case CellBorderStyle.Double: return XLBorderStyleValues.Double;
                default: return XLBorderStyleValues.None;
            }
        }
    }
}
