/*
 * E-commerce order kind; None is 0, which is also the default for an unset value.
 */
namespace AxisConstantLibrary.Enums
{
    public enum eComOrderTypeEnum
    {
        None = 0,
        WorkOrder = 1,
        SpecialOrder = 2,
        Layaway = 3
    }
}
