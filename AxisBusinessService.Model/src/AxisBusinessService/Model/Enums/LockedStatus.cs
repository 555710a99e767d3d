/*
 * Lock states a record can be in, each with display text; LockedByAnother is zero and so is the
 * default.
 */
using System.ComponentModel;

namespace AxisBusinessService.Model.Enums
{
    public enum LockedStatus
    {
        [Description("Locked By Another User")]
        LockedByAnother = 0,

        [Description("Locked By Current User")]
        LockedByYou = 1,

        [Description("Lock Expired")] LockedExpired = 2,

        [Description("Record Unavailable")] Unavailable = 3,

        [Description("Record Unlocked")] Available = 4
    }
}
