// Stand-in for the Infragistics Excel Workbook (Infragistics.Documents.Excel is not served here).
// Only the members the code calls; the .xlsx file is read through ClosedXML.
using System.Collections.Generic;
using System.Linq;
using ClosedXML.Excel;

namespace Infragistics.Documents.Excel
{
    /// <summary>
    /// A workbook loaded whole into memory.
    /// </summary>
    public class Workbook
    {
        private Workbook(IList<Worksheet> worksheets)
        {
            Worksheets = worksheets;
        }

        /// <summary>
        /// The worksheets in workbook order.
        /// </summary>
        public IList<Worksheet> Worksheets { get; }

        /// <summary>
        /// Loads the workbook at the path; the file is closed again before this returns.
        /// </summary>
        public static Workbook Load(string fileName)
        {
            using (var workbook = new XLWorkbook(fileName))
            {
                return new Workbook(workbook.Worksheets.Select(sheet => new Worksheet(sheet)).ToList());
            }
        }
    }
}
