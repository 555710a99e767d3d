/*
 * The field a product search matches on, stored as a short; SearchByUpc is zero, the default.
 */
namespace AxisBusinessService.Model.Requests
{
    public enum ProductSearchOptions: short
    {
        SearchByUpc,
        SearchByManufacturingNumber,
        SearchByVendorNumber,
        SearchByItemNumber
    }
}
