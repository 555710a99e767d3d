/*
 * Progress of an inventory group, numbered from 1: not started, in progress, complete.
 */
namespace AxisConstantLibrary
{
    public enum InventoryGroupStatus
    {
        InventoryNotStarted = 1,
        InventoryInProgress = 2,
        InventoryComplete = 3
    }
}
