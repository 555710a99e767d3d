/*
 * Reads a vendor catalog from an Excel workbook through Infragistics and returns one catalog item
 * per data row of the first worksheet. GetCataLogItems loads the workbook from the path,
 * CreateCatalogItems walks the rows, and ReadCellsInRow passes on every cell that has a value.
 * SetCatalogProperties copies that cell's text to the property chosen by its column. Which column
 * fills which property comes from the ExcelVendorCatalogColumn enumeration, so reordering that
 * enum changes the mapping.
 */
namespace AxisDataConversion.Implementation.VendorCatalog
{
    using System.Collections.Generic;
    using System.ComponentModel.Composition;
    using AxisBusinessService.Excel.Common;
    using AxisCommonModel;
    using AxisDataConversion.Interfaces.VendorCatalog;
    using Infragistics.Documents.Excel;
    using System;

    /// <summary>
    /// ExcelCatalogConverter implementation
    /// </summary>
    [Export("ExcelCatalogConverter", typeof(ICatalogConverter))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ExcelCatalogConverter : ICatalogConverter
    {
        /// <summary>
        /// Gets the catalog items.
        /// </summary>
        /// <param name="fullyQualifiedFileName">Full filename</param>
        /// <returns>list of CatalogItem</returns>
        public IEnumerable<CatalogItem> GetCataLogItems(string fullyQualifiedFileName)
        {
            IEnumerable<CatalogItem> catalogs = new List<CatalogItem>();
            try
            {
                // A missing or unreadable file makes Workbook.Load throw, and the exception
                // reaches the caller through the catch block.
                var workbook = Workbook.Load(fullyQualifiedFileName);
                catalogs = CreateCatalogItems(workbook);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            
            return catalogs;
        }

        /// <summary>
        /// Creates the catalog items based on the given workbook
        /// </summary>
        /// <param name="workbook">The workbook</param>
        /// <returns>List of CatalogItem</returns>
        private static IEnumerable<CatalogItem> CreateCatalogItems(Workbook workbook)
        {
            // Only the first worksheet is read; any later sheets are ignored.
            var catalogItems = new List<CatalogItem>();
                
            // first worksheet is assumed to be the easy vendor catalog
            foreach (WorksheetRow row in workbook.Worksheets[0].Rows)
            {
                // A fresh item for each row keeps values from one row out of the next.
                var catalogItem = new CatalogItem();
                // The header row is read like any other row and is only dropped afterwards by the
                // check below.
                ReadCellsInRow(row, catalogItem);

                // Skip header row
                if (!string.IsNullOrEmpty(catalogItem.VendorPartNumber) && row.Index != 0)
                {
                    // Reached only for rows after row 0 that have a vendor part number; blank
                    // lines and rows missing that column are left out.
                    catalogItems.Add(catalogItem);
                }
            }

            return catalogItems;
        }
        
        private static void ReadCellsInRow(WorksheetRow row, CatalogItem catalogItem)
        {
            foreach (var cell in row.Cells)
            {
                // Empty cells are skipped, so a property whose cell is blank keeps its default
                // value instead of becoming an empty string.
                if (cell.Value != null)
                {
                    SetCatalogProperties(catalogItem, cell);
                }
            }
        }
        
        /// <summary>
        /// The cell's column index is cast to ExcelVendorCatalogColumn. An index that matches no
        /// listed member falls to default and is ignored, so extra columns do nothing.
        /// </summary>
        private static void SetCatalogProperties(CatalogItem catalogItem, WorksheetCell cell)
        {
            // Switch to correct property of the model
            switch ((ExcelVendorCatalogColumn)cell.ColumnIndex)
            {
                case ExcelVendorCatalogColumn.VendorPartNumber:
                    // Values are stored as text through ToString, so a number cell gives the
                    // number's own string form rather than the text Excel displays for it.
                    catalogItem.VendorPartNumber = cell.Value != null ? cell.Value.ToString() : string.Empty;
                    break;
                case ExcelVendorCatalogColumn.ManufacturerReference:
                    catalogItem.ManufacturerPartNumber = cell.Value != null ? cell.Value.ToString() : string.Empty;
                    break;
                case ExcelVendorCatalogColumn.UPC:
                    // The UPC is copied as it stands, without the UpcHelper formatting used for
                    // Gearfire items.
                    catalogItem.Upc = cell.Value != null ? cell.Value.ToString() : string.Empty;
                    break;
                case ExcelVendorCatalogColumn.ShortDescription:
                    catalogItem.ShortDescription = cell.Value != null ? cell.Value.ToString() : string.Empty;
                    break;
                case ExcelVendorCatalogColumn.LongDescription:
                    catalogItem.LongDescription = cell.Value != null ? cell.Value.ToString() : string.Empty;
                    break;
                case ExcelVendorCatalogColumn.UnitofMeasure:
                    catalogItem.UnitOfMeasure = cell.Value != null ? cell.Value.ToString() : string.Empty;
                    break;
                case ExcelVendorCatalogColumn.CatalogPage:
                    catalogItem.CatalogPage = cell.Value != null ? cell.Value.ToString() : string.Empty;
                    break;
                case ExcelVendorCatalogColumn.Class:
                    catalogItem.Item_class = cell.Value != null ? cell.Value.ToString() : string.Empty;
                    break;
                case ExcelVendorCatalogColumn.Mfg:
                    catalogItem.ManufacturerName = cell.Value != null ? cell.Value.ToString() : string.Empty;
                    break;
                case ExcelVendorCatalogColumn.Cost:
                    catalogItem.Cost = cell.Value != null ? cell.Value.ToString() : string.Empty;
                    break;
                case ExcelVendorCatalogColumn.RetailPrice:
                    catalogItem.SuggestedRetailPrice = cell.Value != null ? cell.Value.ToString() : string.Empty;
                    break;
                // The package quantity keeps whatever text the cell has; it is not parsed as a
                // number.
                case ExcelVendorCatalogColumn.PackageQuantity:
                    catalogItem.PackageQuantity = cell.Value != null ? cell.Value.ToString() : string.Empty;
                    break;
                case ExcelVendorCatalogColumn.Size:
                    catalogItem.Size = cell.Value != null ? cell.Value.ToString() : string.Empty;
                    break;
                case ExcelVendorCatalogColumn.Color:
                    catalogItem.Color = cell.Value != null ? cell.Value.ToString() : string.Empty;
                    break;
                case ExcelVendorCatalogColumn.Weight:
                    catalogItem.Weight = cell.Value != null ? cell.Value.ToString() : string.Empty;
                    break;
                default:
                    break;
            }
        }
    }
}
