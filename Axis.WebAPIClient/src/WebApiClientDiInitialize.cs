/*
 * Registers HttpClientWrapper as the IHttpClient implementation in the service locator, which
 * ApiClient.Configure resolves. The private constructor and the lazily created static instance
 * behind Instance, which hides the base class member of that name, keep a single initializer.
 */
using Axis.Enterprise.DIContainer;
using AxisWrapper.Implementation;
using AxisWrapper.Interface;

namespace Axis.WebAPIClient
{
    public class WebApiClientDiInitialize : BaseDiComponentInitialize
    {
        private static IDiComponentInitialization _instance;

        private WebApiClientDiInitialize()
        {
        }

        public new static IDiComponentInitialization Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new WebApiClientDiInitialize();
                }

                return _instance;
            }
        }

        protected override void RegisterTypes()
        {
            DorveTroLocator.RegisterType<IHttpClient, HttpClientWrapper>();
        }
    }
}
