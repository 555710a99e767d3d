/*
 * Which property set a returned item carries; None is zero, the default.
 */
namespace AxisBusinessService.Model.Enums
{
    public enum ReturnedItemPropertyType
    {
        None,
        Firearms,
        FirearmsWithPurchaseInfo,
        ProductDescription
    }
}
