/*
 * Carries a notification title and message text as an IMessage.
 */
namespace Axis.SignalR.Messages
{
    public class DesktopNotificationMessage : IMessage
    {
        public string Title { get; set; }
        public string Message { get; set; }
    }
}
