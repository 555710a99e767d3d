/*
 * E-mail delivery states with Description labels, implicitly numbered 0 for Pending through 3 for
 * Resent.
 */
using System.ComponentModel;

namespace Axis.Shared.Common.Enums
{
    public enum EmailStatusEnum
    {
        [Description("Pending")]
        Pending,

        [Description("Sent")]
        Sent,

        [Description("Failed")]
        Failed,

        [Description("Resent")]
        Resent,

        // Names the e-mail services use for the states above.
        [Description("Pending")]
        NotSent = Pending,
        [Description("Sent")]
        WasSuccessful = Sent,
        [Description("Failed")]
        WasFailed = Failed,
        [Description("Resent")]
        ReattemptRequested = Resent
    }
}
