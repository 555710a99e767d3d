namespace AxisConstantLibrary
{
    /// <remarks>
    /// Id - type name
    ///  0 - Liability
    ///  1 - Asset
    ///  2 - Invoice
    ///  3 - CostOfGoodsSold
    ///  4 - Sales
    ///  5 - Vendor
    ///  6 - SalesTax
    ///  7 - Inventory
    ///  8 - UnassignedCostOfGoodsSold
    ///  9 - UnassignedInventory
    /// 10 - UnassignedSales
    /// </remarks>
    public enum AccountingAccountType : byte { Liability, Asset, Invoice, CostOfGoodsSold, Sales, Vendor, SalesTax, Inventory, UnassignedCostOfGoodsSold, UnassignedInventory, UnassignedSales }
}
