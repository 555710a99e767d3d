namespace Axis.WPF.Common.Interfaces.Controls
{
    /// <summary>
    /// Destop notification manager
    /// </summary>
    public interface IDesktopNotificationManager
    {
        /// <summary>
        /// Subscribe to notifications
        /// </summary>
        void SubscribeToNotifications();
    }
}
