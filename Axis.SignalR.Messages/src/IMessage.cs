namespace Axis.SignalR.Messages
{
    /// <summary>
    /// Marks a class as a message that the notification client can send and subscribe to.
    /// </summary>
    public interface IMessage
    {
    }
}
