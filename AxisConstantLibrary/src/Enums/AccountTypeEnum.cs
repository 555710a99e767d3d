/*
 * Account categories numbered implicitly 0 to 10 in declaration order; reordering them changes
 * their numbers.
 */
namespace AxisConstantLibrary.Enums
{
    public  enum AccountTypeEnum
    {
        Liability,
        Asset,
        Invoice,
        CostOfGoodsSold,
        Sales,
        Vendor,
        SalesTax,
        Inventory,
        UnassignedCostOfGoodsSold,
        UnassignedInventory,
        UnassignedSales
    }
}
