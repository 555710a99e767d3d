/*
 * How stock is replenished: manual 0, suggested 1, automatic 2.
 */
namespace AxisConstantLibrary
{
    public enum ReplenishmentType
    {
        Manual = 0,
        Suggested = 1,
        Auto = 2
    }
}
