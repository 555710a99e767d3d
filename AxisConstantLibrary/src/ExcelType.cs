/*
 * Excel import and export kinds, numbered 0 to 4 and then 6 to 11. No member has value 5, because
 * ReceivingPurchaseOrderCreateImport restarts the count at 6.
 */
namespace AxisConstantLibrary
{
    public enum ExcelType
    {
        PhysicalCount,
        CustomerImport,
        FirearmImport,
        ItemImport,
        GiftCardImport,
        ReceivingPurchaseOrderCreateImport = 6,
        ItemExport,
        VendorImport,
        PurchasingPurchaseOrderCreateImport,
        MinMaxLevelsImport,
        VendorCatalogImport
    }
}
