/*
 * Period codes: D1 is zero and Weekly is one, so D1 is the default.
 */
namespace AxisBusinessService.Model.Enums
{
    public enum TimePeriodCode
    {
        D1,
        Weekly
    }
}
