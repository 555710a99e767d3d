/*
 * Registers the notification client as a singleton with the service locator, so consumers of
 * INotificationMessageClient share one instance. The initializer itself is created lazily and kept
 * as a single instance.
 */
using Axis.Enterprise.DIContainer;
using Axis.SignalR.Client.Interfaces;

namespace Axis.SignalR.Client.Implementation
{
    public class SignalRClientDiInitialize : BaseDiComponentInitialize
    {
        private static IDiComponentInitialization _instance;

        private SignalRClientDiInitialize()
        {
        }

        public static IDiComponentInitialization Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new SignalRClientDiInitialize();
                }

                return _instance;
            }
        }

        protected override void RegisterTypes()
        {
            // The client's constructor is private, so the container is handed the one shared Instance.
            DorveTroLocator.RegisterInstance<INotificationMessageClient>(NotificationMessageClient.Instance);
        }
    }
}
