/*
 * Explicit codes 1, 3 and 5, with -1 for UNKNOWN.
 */
namespace AxisConstantLibrary
{
    public enum AutoOrderStatus
    {
        UNKNOWN = -1,
        AUTO_ORDER_OFF = 1,
        AUTO_ORDER_AXIS_TEST = 3,
        AUTO_ORDER_ON = 5
    }
}
