/*
 * Shared constants for the spreadsheet code: template file names, a starting row number per sheet
 * kind, the Y/N cell values, a header prefix for attribute columns, and fixed column positions for
 * vendor catalog sheets. All are compile-time values with no behaviour.
 */
namespace AxisBusinessService.Excel.Common
{
    public class TemplateFileName
    {
        public const string CustomerImport = "CustomersImport.xlsx";
        public const string PhysicalCount = "PhysicalCount.xlsx";
        public const string ItemImport = "ItemImport.xlsx";
        public const string ItemExport = "ItemExport.xlsx";
        public const string GiftCardImport = "GiftCardImport.xlsx";
        public const string FirearmImport = "Firearm.xlsx";
        public const string ReceivingPurchaseOrderCreateImport = "ReceivingPurchaseOrderCreationImport.xlsx";
        public const string PurchasingPurchaseOrderCreateImport = "PurchasingPurchaseOrderCreationImport.xlsx";
        public const string VendorImport = "VendorImport.xlsx";
        public const string MinMaxLevelsImport = "MinMaxLevelsImport.xlsx";
        public const string VendorCatalogImport = "VendorCatalogImport.xlsx";
    }
    /// <summary>
    /// Names here do not all match those in TemplateFileName, for example ProductImport and
    /// MinMaxLevels, and nothing here ties a row number to a file name.
    /// </summary>
    public class StartAtRows
    {
        public const int CustomerImport = 3;
        public const int PhysicalCount = 2;
        public const int ProductImport = 4;
        public const int GiftCardImport = 3;
        public const int FirearmImport = 2;
        public const int ReceivingPurchaseOrderCreateImport = 3;
        public const int PurchasingPurchaseOrderCreateImport = 3;
        public const int ItemExport = 4;
        public const int VendorImport = 3;
        public const int MinMaxLevels = 2;
        public const int VendorCatalogImport = 2;
    }
    public static class CellValue
    {
        /// <summary>
        /// These are single-letter flags, so a full word such as "Yes" is not equal to YES.
        /// </summary>
        public const string YES = "Y";
        public const string NO = "N";
    }
    public static class ColumnHeader
    {
        public const string ATTRIBUTE_COL_PREFIX = "ATTR-";
    }
    /// <summary>
    /// Values are zero-based positions from 0 to 14, giving fifteen catalog columns in this order.
    /// </summary>
    public enum ExcelVendorCatalogColumn
    {
        VendorPartNumber = 0,
        ManufacturerReference = 1,
        ShortDescription = 2,
        LongDescription = 3,
        Size = 4,
        Color = 5,
        UnitofMeasure = 6,
        CatalogPage = 7,
        Class = 8,
        Mfg = 9,
        UPC = 10,
        Cost = 11,
        RetailPrice = 12,
        Weight = 13,
        PackageQuantity = 14
    }
}
