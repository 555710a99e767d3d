/*
 * A lazily created singleton whose RegisterTypes override chains three other components'
 * initializers around one mapping of its own, so the scheduler's dependencies come from one shared
 * container setup.
 */
using Axis.Enterprise.DIContainer;
using AxisBusinessService.Implementation;
using AxisWrapper.Implementation;
using AxisWrapper.Interface;
using Axis.SignalR.Client.Implementation;
using Axis.WebAPIClient;

namespace Axis.MessagingScheduler
{
    public class MessagingSchedulerDiInitialize: BaseDiComponentInitialize
    {
        /// <summary>
        /// Stays null until Instance is first read; after that, every caller gets the same object.
        /// </summary>
        private static IDiComponentInitialization _instance = null;

        /// <summary>
        /// Private, so Instance is the only way to get an object.
        /// </summary>
        private MessagingSchedulerDiInitialize()
        {

        }

        public static IDiComponentInitialization Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new MessagingSchedulerDiInitialize();
                }
                return _instance;
            }
        }

        protected override void RegisterTypes()
        {
            WebApiClientDiInitialize.Instance.InitializeComponent();
            SignalRClientDiInitialize.Instance.InitializeComponent();
            // Resolving IServiceController from the locator then yields a
            // ServiceControllerWrapper.
            DorveTroLocator.RegisterType<IServiceController, ServiceControllerWrapper>();
            AxisBusinessServiceDiInitialize.Instance.InitializeComponent();
        }
    }
}
