/*
 * Accounting areas stored in a byte; NotSet is zero, so an unassigned field reads as unset.
 */
namespace AxisBusinessService.Model.Enums
{
    public enum AccountingAreaIdEnum : byte
    {
        NotSet,
        Environment,
        AccountingCategories,
        SalesAccounting,
        InventoryAccounting,
        PurchaseAccounting,
        Payroll,
        COGSAccounting
    }
}
