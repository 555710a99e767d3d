namespace AxisBusinessService.Interfaces.DataSync.FailedMessages
{
    /// <summary>
    /// Reads the data sync messages that failed, in the cloud and at the store.
    /// </summary>
    public interface IRetrieveFailedMessages
    {
    }
}
