/*
 * Reads a vendor catalog from an .xlsx file with the Open XML SDK, turning each data row into a
 * catalog item. GetCataLogItems loads the shared string table into an array, then reads the sheet
 * with an OpenXmlReader, loading one row element at a time. ColumnNumber turns each cell reference
 * into a column number, and CellText resolves the cell's text. SetCatalogProperty stores that text
 * in the property fixed for the column.
 */
namespace AxisDataConversion.Implementation.VendorCatalog
{
    using System.Collections.Generic;
    using System.ComponentModel.Composition;
    using System.Linq;
    using AxisCommonModel;
    using AxisDataConversion.Interfaces.VendorCatalog;
    using DocumentFormat.OpenXml;
    using DocumentFormat.OpenXml.Packaging;
    using DocumentFormat.OpenXml.Spreadsheet;

    /// <summary>
    /// LowMemoryExcelCatalogConverter implementation
    /// Streams the first worksheet of an .xlsx file row by row, so that a large catalog is never
    /// loaded whole.
    /// </summary>
    [Export("LowMemoryExcelCatalogConverter", typeof(ICatalogConverter))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class LowMemoryExcelCatalogConverter : ICatalogConverter
    {
        /// <summary>
        /// Column numbers are 1-based, matching ColumnNumber: A is 1 (part number) through O, which
        /// is 15 (package quantity).
        /// </summary>
        private const int partIndex = 1;
        private const int factoryIndex = 2;
        private const int shortDescIndex = 3;
        private const int longDescIndex = 4;
        private const int sizeIndex = 5;
        private const int colorIndex = 6;
        private const int measIndex = 7;
        private const int ctlgpageIndex = 8;
        private const int classIndex = 9;
        private const int mfgIndex = 10;
        private const int upcIndex = 11;
        private const int costIndex = 12;
        private const int retailIndex = 13;
        private const int weightIndex = 14;
        private const int pkgqtyIndex = 15;

        /// <summary>
        /// Gets the catalog items of the first worksheet. The first row is the header; rows with no
        /// part number are skipped.
        /// </summary>
        /// <param name="fullyQualifiedFileName">Full filename</param>
        /// <returns>list of CatalogItem</returns>
        public IEnumerable<CatalogItem> GetCataLogItems(string fullyQualifiedFileName)
        {
            var catalogItems = new List<CatalogItem>();
            using (SpreadsheetDocument document = SpreadsheetDocument.Open(fullyQualifiedFileName, false))
            {
                WorkbookPart workbookPart = document.WorkbookPart;
                // Only row data is streamed; the whole shared string table is read into memory up
                // front. A workbook without a shared string table gives an empty array.
                var sharedStrings = workbookPart.SharedStringTablePart?.SharedStringTable.Elements<SharedStringItem>().Select(s => s.InnerText).ToArray()
                                    ?? new string[0];
                // First() picks the first entry in the workbook's sheet list, that is the first
                // tab, and throws if the workbook has no sheets.
                Sheet firstSheet = workbookPart.Workbook.Sheets.Elements<Sheet>().First();
                var sheetPart = (WorksheetPart)workbookPart.GetPartById(firstSheet.Id);

                // A local flag, so each call skips its own header row.
                bool pastFirstRow = false;
                using (OpenXmlReader reader = OpenXmlReader.Create(sheetPart))
                {
                    while (reader.Read())
                    {
                        // The reader reports the start and end tag of every element; only the
                        // start tag of a row is handled.
                        if (reader.ElementType != typeof(Row) || !reader.IsStartElement) continue;

                        // LoadCurrentElement reads the whole row with its cells, so memory use at
                        // each step is one row rather than the whole sheet.
                        var row = (Row)reader.LoadCurrentElement();
                        if (!pastFirstRow)
                        {
                            pastFirstRow = true;
                            continue;
                        }

                        var catalogItem = new CatalogItem();
                        // Cells are placed by their reference, not their position, so cells Excel
                        // omits for blank columns do not shift later values.
                        foreach (Cell cell in row.Elements<Cell>())
                        {
                            SetCatalogProperty(catalogItem, ColumnNumber(cell.CellReference), CellText(cell, sharedStrings));
                        }

                        if (!string.IsNullOrEmpty(catalogItem.VendorPartNumber))
                        {
                            catalogItems.Add(catalogItem);
                        }
                    }
                }
            }

            return catalogItems;
        }

        /// <summary>
        /// Gives the 1-based column number of a cell reference such as "AB12".
        /// </summary>
        private static int ColumnNumber(string cellReference)
        {
            int column = 0;
            foreach (char c in cellReference.TakeWhile(char.IsLetter))
            {
                // Base 26 with A as 1: for "AB12", A gives 1, then B gives 1 * 26 + 2 = 28, and
                // the digits stop the TakeWhile.
                column = column * 26 + (char.ToUpperInvariant(c) - 'A' + 1);
            }

            return column;
        }

        /// <summary>
        /// Gives a cell's text; shared-string cells hold an index into the string table.
        /// </summary>
        private static string CellText(Cell cell, string[] sharedStrings)
        {
            if (cell.DataType != null && cell.DataType == CellValues.SharedString)
            {
                // The cell text is an index into the shared string table, so "3" gives the fourth
                // string.
                return sharedStrings[int.Parse(cell.InnerText)];
            }

            // Number cells give their stored raw value, not the format Excel shows, so a date
            // appears as its serial number.
            return cell.InnerText;
        }

        /// <summary>
        /// Sets the catalog property of the column; columns past pkgqty are ignored.
        /// </summary>
        private static void SetCatalogProperty(CatalogItem catalogItem, int columnIndex, string value)
        {
            // A reference with no leading letters gives column 0, which, like any column past 15,
            // matches no case.
            switch (columnIndex)
            {
                case partIndex: catalogItem.VendorPartNumber = value; break;
                case factoryIndex: catalogItem.ManufacturerPartNumber = value; break;
                case shortDescIndex: catalogItem.ShortDescription = value; break;
                case longDescIndex: catalogItem.LongDescription = value; break;
                case sizeIndex: catalogItem.Size = value; break;
                case colorIndex: catalogItem.Color = value; break;
                case measIndex: catalogItem.UnitOfMeasure = value; break;
                case ctlgpageIndex: catalogItem.CatalogPage = value; break;
                case classIndex: catalogItem.Item_class = value; break;
                case mfgIndex: catalogItem.ManufacturerName = value; break;
                case upcIndex: catalogItem.Upc = value; break;
                case costIndex: catalogItem.Cost = value; break;
                case retailIndex: catalogItem.SuggestedRetailPrice = value; break;
                case weightIndex: catalogItem.Weight = value; break;
                case pkgqtyIndex: catalogItem.PackageQuantity = value; break;
            }
        }
    }
}
