/*
 * Lists two group names, SoftwareUpgrade and DataSyncStatus, as enum values.
 */
namespace Axis.SignalR.Messages
{
    public enum GroupName
    {
        SoftwareUpgrade,
        DataSyncStatus
    }
}
