namespace AxisBusinessService.Interfaces.DataSync.FailedMessages
{
    /// <summary>
    /// Retries or archives failed data sync messages, in the cloud and at the store.
    /// </summary>
    public interface IRetryFailedMessages
    {
    }
}
