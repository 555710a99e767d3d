/*
 * Replenishment recommendation kinds; AutoOrder is zero, the default value.
 */
namespace AxisBusinessService.Model.ProductServices
{
    public enum ReplenishmentRecommendationType
    {
        AutoOrder,
        SuggestedOrder,
        ManualOrder,
        Generic,
        AXIS_TEST
    }
}
