// Stand-in for the Infragistics report exporter (Infragistics.Reports and Infragistics.Reports.Server;
// the library is not served here). The report engine is not rebuilt: the exporter does not read
// the report definition (.igr) it is given; Export("PDF") writes a plain PDF listing the rows of
// each data source, one line per row with its public property values. Other formats are refused.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Infragistics.Reports
{
    /// <summary>A named data source handed to a report.</summary>
    public class DataSourceValue
    {
        public string Name { get; set; }

        public object Value { get; set; }
    }
}

namespace Infragistics.Reports.Server
{
    /// <summary>Makes exporters for report definitions.</summary>
    public static class ServerExporterFactory
    {
        public static ServerExporter CreateExporter(Uri reportUri)
        {
            return new ServerExporter(reportUri);
        }
    }

    /// <summary>
    /// Exports a report filled from its data sources.
    /// </summary>
    public class ServerExporter : IDisposable
    {
        private const int LinesPerPage = 60;

        internal ServerExporter(Uri reportUri)
        {
            ReportUri = reportUri;
        }

        public Uri ReportUri { get; }

        public IEnumerable<DataSourceValue> DataSources { get; set; } = new List<DataSourceValue>();

        /// <summary>Writes the report in the format ("PDF") to the stream.</summary>
        public void Export(Stream stream, string format)
        {
            if (!string.Equals(format, "PDF", StringComparison.OrdinalIgnoreCase))
            {
                throw new NotSupportedException("Only PDF export is available.");
            }

            var lines = new List<string>();
            foreach (var source in DataSources ?? Enumerable.Empty<DataSourceValue>())
            {
                lines.Add(source.Name ?? string.Empty);
                var rows = source.Value is IEnumerable && !(source.Value is string)
                    ? ((IEnumerable)source.Value).Cast<object>()
                    : new[] { source.Value };
                lines.AddRange(rows.Select(DescribeRow));
                lines.Add(string.Empty);
            }

            WritePdf(stream, lines);
        }

        public void Dispose()
        {
        }

        private static string DescribeRow(object row)
        {
            if (row == null) return string.Empty;
            if (row is string || row.GetType().IsPrimitive || row is decimal || row is DateTime) return Convert.ToString(row, CultureInfo.CurrentCulture);

            return string.Join("  ", TypeDescriptor.GetProperties(row).Cast<PropertyDescriptor>()
                .Select(property => property.Name + ": " + Convert.ToString(property.GetValue(row), CultureInfo.CurrentCulture)));
        }

        /// <summary>Writes the lines as letter-size pages of 9-point Helvetica.</summary>
        private static void WritePdf(Stream stream, IList<string> lines)
        {
            var pages = new List<IList<string>>();
            for (var i = 0; i < Math.Max(lines.Count, 1); i += LinesPerPage)
            {
                pages.Add(lines.Skip(i).Take(LinesPerPage).ToList());
            }

            // Objects: 1 catalog, 2 pages, 3 font, then a page and its content for each page.
            var objects = new List<string>
            {
                "<< /Type /Catalog /Pages 2 0 R >>",
                "<< /Type /Pages /Kids [" + string.Join(" ", pages.Select((p, i) => (4 + 2 * i) + " 0 R")) + "] /Count " + pages.Count + " >>",
                "<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica /Encoding /WinAnsiEncoding >>"
            };
            foreach (var page in pages)
            {
                var contentNumber = objects.Count + 2;
                objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Resources << /Font << /F1 3 0 R >> >> /Contents " + contentNumber + " 0 R >>");
                var content = new StringBuilder("BT /F1 9 Tf 11 TL 36 756 Td\n");
                foreach (var line in page)
                {
                    content.Append('(').Append(Escape(line)).Append(") Tj T*\n");
                }

                content.Append("ET");
                objects.Add("<< /Length " + Encoding.GetEncoding(1252).GetByteCount(content.ToString()) + " >>\nstream\n" + content + "\nendstream");
            }

            var encoding = Encoding.GetEncoding(1252);
            var offsets = new List<long>();
            var output = new MemoryStream();
            Action<string> write = text =>
            {
                var bytes = encoding.GetBytes(text);
                output.Write(bytes, 0, bytes.Length);
            };

            write("%PDF-1.4\n");
            for (var i = 0; i < objects.Count; i++)
            {
                offsets.Add(output.Position);
                write((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
            }

            var xref = output.Position;
            write("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
            foreach (var offset in offsets)
            {
                write(offset.ToString("D10", CultureInfo.InvariantCulture) + " 00000 n \n");
            }

            write("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
            output.Position = 0;
            output.CopyTo(stream);
        }

        private static string Escape(string text)
        {
            return (text ?? string.Empty).Replace("\\", "\\\\").Replace("(", "\\(").Replace(")", "\\)").Replace("\r", " ").Replace("\n", " ");
        }
    }
}
