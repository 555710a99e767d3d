/*
 * NICS replies stored as ints; None is zero, and each Description repeats the member name as
 * display text.
 */
using System.ComponentModel;

namespace AxisBusinessService.Model.Enums
{
    public enum NicsResponse
    {
        [Description("None")] None = 0,

        [Description("Proceed")] Proceed = 1,

        [Description("Denied")] Denied = 2,

        [Description("Cancelled")] Cancelled = 3,

        [Description("NoReponseDelayed")] NoReponseDelayed = 4
    }
}
