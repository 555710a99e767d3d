namespace DradaRex.Common.AxisMessagingProcessor.Contract
{
    /// <summary>
    /// Carries data-sync messages from this program to the store server.
    /// </summary>
    public interface IMessageTransporter
    {
        void SendMessage<TMessageType>(TMessageType message);
    }
}
