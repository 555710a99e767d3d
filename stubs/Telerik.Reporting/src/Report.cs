// Stand-in for Telerik Reporting's Report (the library is not served here): the report definition
// with its sections, style sheet, page settings and parameters. It is a definition only; nothing
// here renders or prints a report.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Linq;
using Telerik.Reporting.Drawing;

namespace Telerik.Reporting
{
    /// <summary>
    /// A report: its sections are its Items.
    /// </summary>
    public class Report : ReportItemBase, ISupportInitialize
    {
        public StyleSheet StyleSheet { get; } = new StyleSheet();

        public PageSettings PageSettings { get; } = new PageSettings();

        public ReportParameterCollection ReportParameters { get; } = new ReportParameterCollection();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>Paper and margins.</summary>
    public class PageSettings
    {
        public PaperKind PaperKind { get; set; } = PaperKind.Letter;

        public MarginsU Margins { get; set; } = new MarginsU(Unit.Inch(1), Unit.Inch(1), Unit.Inch(1), Unit.Inch(1));

        public bool Landscape { get; set; }
    }

    /// <summary>A named value the report's expressions can read.</summary>
    public class ReportParameter
    {
        public ReportParameter()
        {
        }

        public ReportParameter(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }

        public object Value { get; set; }
    }

    /// <summary>
    /// The report's parameters, found by name.
    /// </summary>
    public class ReportParameterCollection : Collection<ReportParameter>
    {
        /// <summary>The parameter with the given name, or null when the report has none.</summary>
        public ReportParameter this[string name]
        {
            get { return this.FirstOrDefault(parameter => parameter.Name == name); }
        }

        public bool Contains(string name)
        {
            return this[name] != null;
        }
    }
}
