/*
 * An IMessage pairing an UpgradeType value with free message text.
 */
namespace Axis.SignalR.Messages
{
    public class UpgradeMessage : IMessage
    {

        public UpgradeType UpgradeType { get; set; }
        public string Message { get; set; }

    }

    public enum UpgradeType
    {
        DatabaseUpgrade,
        UpgradeStarted,
        UpgradeCompleted
    }
}
