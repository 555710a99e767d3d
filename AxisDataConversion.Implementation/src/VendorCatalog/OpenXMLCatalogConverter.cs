/*
 * Reads a vendor catalog from an .xlsx file with the Open XML SDK, reading rows with an
 * OpenXmlReader and building one catalog item for each row after the first. Every worksheet part
 * in the workbook is read, not just the first. In each row, ProcessRow finds each cell's column
 * letter and getFieldFromColumn maps the letters A to O to a catalog field. updateField then
 * stores the cell's text in the matching property. Shared-string cells are resolved through
 * _lookupArray, which GetCataLogItems fills before any row is read.
 */
namespace AxisDataConversion.Implementation.VendorCatalog
{
    #region using
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.Composition;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;
    using AxisCommonModel;
    using AxisDataConversion.Interfaces.VendorCatalog;
    using DocumentFormat.OpenXml;
    using DocumentFormat.OpenXml.Packaging;
    using DocumentFormat.OpenXml.Spreadsheet; 
    #endregion

    /// <summary>
    /// OpenXmlCatalogConverter implementation
    /// </summary>
    [Export("OpenXML", typeof(ICatalogConverter))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    internal class OpenXmlCatalogConverter : ICatalogConverter
    {
        /// <summary>
        /// Children of the shared string table, indexed by the numbers that shared-string cells
        /// hold; ProcessRow depends on it being filled first.
        /// </summary>
        private OpenXmlElement[] _lookupArray;
        private bool _pastFirstRow = false;
        /// <summary>
        /// Captures the leading capital letters of a cell reference, so "C7" yields "C" and "AA7"
        /// yields "AA".
        /// </summary>
        private Regex colRegex = new Regex(@"^([A-Z]+)", RegexOptions.Compiled);

        #region public methods

        /// <summary>
        /// Get catalog item list from the workbook file
        /// </summary>
        /// <param name="fullyQualifiedFileName">Full filename</param>
        /// <returns>catalog item list</returns>
        public IEnumerable<CatalogItem> GetCataLogItems(string fullyQualifiedFileName)
        {
            List<CatalogItem> catalogItems = new List<CatalogItem>();
            // Open the document for reading.
            using (SpreadsheetDocument workbook = SpreadsheetDocument.Open(fullyQualifiedFileName, false))
            {
                WorkbookPart wkbPart = workbook.WorkbookPart;
                // If the workbook has no shared string table, fileStrings is null and the lookup
                // array is left empty.
                var fileStrings = wkbPart.GetPartsOfType<SharedStringTablePart>().FirstOrDefault();
                SharedStringTable ssTable = fileStrings != null ? fileStrings.SharedStringTable : null;
                // The array keeps the table's child items in order, so the index stored in a cell
                // selects the item at that position.
                _lookupArray = ssTable != null ? ssTable.ToArray() : new OpenXmlElement[0];
                // WorksheetParts enumerates every sheet part, so the rows of all worksheets go
                // into one list.
                foreach (var sheetPart in wkbPart.WorksheetParts)
                {
                    using (OpenXmlReader reader = OpenXmlReader.Create(sheetPart))
                    while (reader.Read())
                    {
                        // The reader reports both the start and the end tag of a row; only the
                        // start is processed, where LoadCurrentElement reads the whole row.
                        if (reader.ElementType == typeof(Row))
                        {
                            if (reader.IsStartElement)
                            {
                                // skip the first row
                                if (!_pastFirstRow)
                                {
                                    // The first row reached is treated as a header and not
                                    // converted.
                                    _pastFirstRow = true;
                                }
                                else { catalogItems.Add(ProcessRow(reader.LoadCurrentElement() as Row)); }
                            }
                        }
                    }
                }
            }
            // Unlike LowMemoryExcelCatalogConverter, no row is filtered out here, so a row with no
            // part number still gives an item.
            return catalogItems;
        }

        #endregion

        #region private methods

        /// <summary>
        /// Process row and return a new catalog item
        /// </summary>
        /// <param name="row">row</param>
        /// <returns>new catalog item</returns>
        private CatalogItem ProcessRow(Row row)
        {
            CatalogItem item = new CatalogItem();
            string prevCol = null;
            foreach (var cell in row.ChildElements)
            {
                // Only process Cell
                if (!(cell is Cell)) continue;

                // The column comes from the cell reference "r"; a cell without one follows the
                // previous cell.
                var cellRef = ((Cell)cell).CellReference;
                // For example, a cell without a reference after column "C" is taken as "D", and
                // one at the start of the row as "A".
                var col = cellRef != null && cellRef.HasValue
                    ? colRegex.Match(cellRef.Value).Groups[0].Captures[0].Value
                    : (prevCol == null ? "A" : ((char)(prevCol[prevCol.Length - 1] + 1)).ToString());
                prevCol = col;
                // The field is resolved before the value is read, so a column past O throws and
                // stops the whole import.
                CatalogField field = getFieldFromColumn(col);

                if (((Cell)cell).DataType != null && ((Cell)cell).DataType == CellValues.SharedString)
                {
                    // value is stored in string file
                    var index = int.Parse(cell.InnerText);
                    // int.Parse turns the cell text into a position in _lookupArray; InnerText of
                    // the shared item joins all of its text runs.
                    updateField(item, field, _lookupArray[index].InnerText);
                }
                else
                {
                    // Non-shared cells give their stored text, so numbers and dates come back as
                    // raw values.
                    updateField(item, field, cell.InnerText);
                }
            }

            return item;
        }

        /// <summary>
        /// Get catalog field from column 
        /// </summary>
        /// <param name="col">column</param>
        /// <returns>catalog field</returns>
        private CatalogField getFieldFromColumn(string col)
        {
            // Only the single letters A to O are mapped, in this order: part, factory, short and
            // long description, size, color, measure, catalog page, class, manufacturer, UPC,
            // cost, retail, weight and package quantity.
            switch (col)
            {
                case "A":
                    return CatalogField.Part;
                case "B":
                    return CatalogField.Factory;
                case "C":
                    return CatalogField.ShortDesc;
                case "D":
                    return CatalogField.LongDesc;
                case "E":
                    return CatalogField.Size;
                case "F":
                    return CatalogField.Color;
                case "G":
                    return CatalogField.Meas;
                case "H":
                    return CatalogField.Ctlgpage;
                case "I":
                    return CatalogField.Class;
                case "J":
                    return CatalogField.Mfg;
                case "K":
                    return CatalogField.Upc;
                case "L":
                    return CatalogField.Cost;
                case "M":
                    return CatalogField.Retail;
                case "N":
                    return CatalogField.Weight;
                case "O":
                    return CatalogField.Pkgqty;
                default:
                    // Any other column, including two-letter ones such as "AA", stops the read
                    // with an InvalidDataException.
                    throw new InvalidDataException("There are more columns than expected");
            }
        }

        /// <summary>
        /// Update the field of the given item
        /// </summary>
        /// <param name="item">catalog item</param>
        /// <param name="fieldToUpdate">which field to update</param>
        /// <param name="value">field value</param>
        private void updateField(CatalogItem item, CatalogField fieldToUpdate, string value)
        {
            // Every field that getFieldFromColumn can return has a case here; a new CatalogField
            // member needs its own case or it throws.
            switch (fieldToUpdate)
            {
                case CatalogField.Part:
                    item.VendorPartNumber = value;
                    break;
                case CatalogField.Factory:
                    item.ManufacturerPartNumber = value;
                    break;
                case CatalogField.ShortDesc:
                    item.ShortDescription = value;
                    break;
                case CatalogField.LongDesc:
                    item.LongDescription = value;
                    break;
                case CatalogField.Size:
                    item.Size = value;
                    break;
                case CatalogField.Color:
                    item.Color = value;
                    break;
                case CatalogField.Meas:
                    item.UnitOfMeasure = value;
                    break;
                case CatalogField.Ctlgpage:
                    item.CatalogPage = value;
                    break;
                case CatalogField.Class:
                    item.Item_class = value;
                    break;
                case CatalogField.Mfg:
                    item.ManufacturerName = value;
                    break;
                case CatalogField.Upc:
                    item.Upc = value;
                    break;
                case CatalogField.Cost:
                    item.Cost = value;
                    break;
                case CatalogField.Retail:
                    item.SuggestedRetailPrice = value;
                    break;
                case CatalogField.Weight:
                    item.Weight = value;
                    break;
                case CatalogField.Pkgqty:
                    item.PackageQuantity = value;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("fieldToUpdate");
            }
        }

        #endregion
    }
}
