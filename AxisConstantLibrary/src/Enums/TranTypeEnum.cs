/*
 * Sales order transaction kinds numbered from 1, so a default 0 matches no member.
 */
namespace AxisConstantLibrary.Enums
{
    public enum TranTypeEnum
    {
        SalesOrder = 1,
        WebSalesOrder = 2,
        SalesOrderWithBulkTaxes = 3
    }
}
