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
    /// 11 - Payment
    /// 12 - Shipping
    /// 13 - GiftCard
    /// 14 - Shrink
    /// 15 - Registry
    /// 16 - Income
    /// 17 - OtherIncome
    /// 18 - SalesDiscount
    /// 19 - SalesWithTax
    /// 20 - VendorMultiStore
    /// 21 - AssemblyAsset
    /// 22 - SalesAdjustmentAccount
    /// 23 - Unknown
    /// </remarks>
    public enum AccountingAccountType : byte { Liability, Asset, Invoice, CostOfGoodsSold, Sales, Vendor, SalesTax, Inventory, UnassignedCostOfGoodsSold, UnassignedInventory, UnassignedSales,
        Payment, Shipping, GiftCard, Shrink, Registry, Income, OtherIncome, SalesDiscount, SalesWithTax, VendorMultiStore, AssemblyAsset, SalesAdjustmentAccount, Unknown }
}
