/*
 * Who pays shipping and in which directions, stored as shorts; NotKnown is zero.
 */
namespace AxisBusinessService.Model.Enums
{
    public enum ShippingPaidBy : short
    {
        NotKnown = 0,
        BothWaysByVendor = 1,
        OnewayByVendor = 2,
        BothWaysByStore = 3
    }
}
