/*
 * Waiting period states with fixed numeric values. Unknown is zero, which makes it the default
 * value.
 */
namespace TALLARIO.DataLayer
{
    public enum WaitingPeriodStatus
    {
        Unknown = 0,
        Created = 1,
        Accepted = 2,
        Cancelled = 3,
        Overwritten = 4
    }
}
