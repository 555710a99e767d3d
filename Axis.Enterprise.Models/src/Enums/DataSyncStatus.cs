/*
 * Active is zero, so a default-initialized status reads as Active.
 */
namespace Axis.Enterprise.Models.Enums
{
    public enum DataSyncStatus
    {
        Active = 0,
        InActive = 1
    }
}
