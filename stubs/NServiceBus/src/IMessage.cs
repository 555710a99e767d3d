// Stands in for NServiceBus 5's NServiceBus.IMessage (NServiceBus.Core.dll): the marker of a message type.
namespace NServiceBus
{
    /// <summary>
    /// Marks a class as a message that the bus may send.
    /// </summary>
    public interface IMessage
    {
    }
}
