/*
 * Sends retry and archive requests for failed messages, each taking a list of message ids and
 * returning the bool that ApiClient reports. The remote variants use the first "AxisWebAppUrl"
 * lookup value as the base address and attach a token from a lazily resolved access token service
 * that is static and shared by all instances. The local variants use the "ServiceControlAddress"
 * app setting and send no token.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Configuration;
using System.Linq;
using AxisBaseBusinessService.Implementation;
using AxisBaseBusinessService.Interfaces;
using AxisBusinessService.Interfaces.DataSync.FailedMessages;
using AxisBusinessService.Interfaces.KeyValueServices;
using Axis.WebAPIClient;

namespace AxisBusinessService.Implementation.DataSync.FailedMessages
{
    [Export(typeof(IRetryFailedMessages))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class RetryFailedMessages : BusinessServiceBase, IRetryFailedMessages
    {
        /// <summary>
        /// Static, so the token service resolved on first access is reused by every instance.
        /// </summary>
        private static IAccessToken _webapiAuthenticationSvc;

        protected IAccessToken WebapiAuthenticationSvc
        {
            get { return _webapiAuthenticationSvc ?? (_webapiAuthenticationSvc = ServiceLocator.GetInstance<IAccessToken>(AxisConstantLibrary.AccessTokenDependencyKey.MULTISTORE_WEBAPI)); }
        }

        public bool RetryAzureFailedMessages(List<string> messageIds)
        {
            // The base address is looked up again on every call, and a new token is requested each
            // time.
            return ApiClient.Configure(Microsoft.Practices.ServiceLocation.ServiceLocator.Current.GetInstance<IKeyValueBusinessService>().GetKeyValueLookupList("AxisWebAppUrl").FirstOrDefault())
                            .SetRoute(AxisConstantLibrary.WebApiRoutes.AZURE_RETRY_FAILED_MESSAGES, WebapiAuthenticationSvc.GetAccessToken())
                            .Post(messageIds);
        }

        public bool RetryLocalFailedMessages(List<string> messageIds)
        {
            return ApiClient.Configure(ConfigurationManager.AppSettings["ServiceControlAddress"])
                            .SetRoute(AxisConstantLibrary.ServiceControlApiRoute.RETRY_FAILED_MESSAGE_ROUTE)
                            .Post(messageIds);
        }

        public bool ArchiveAzureFailedMessages(List<string> messageIds)
        {
            return ApiClient.Configure(Microsoft.Practices.ServiceLocation.ServiceLocator.Current.GetInstance<IKeyValueBusinessService>().GetKeyValueLookupList("AxisWebAppUrl").FirstOrDefault())
                            .SetRoute(AxisConstantLibrary.WebApiRoutes.AZURE_ARCHIVE_FAILED_MESSAGES, WebapiAuthenticationSvc.GetAccessToken())
                            .Post(messageIds);
        }

        public bool ArchiveLocalFailedMessages(List<string> messageIds)
        {
            // The local archive is the only one of the four requests sent with Patch instead of
            // Post; the id list is still the body.
            return ApiClient.Configure(ConfigurationManager.AppSettings["ServiceControlAddress"])
                            .SetRoute(AxisConstantLibrary.ServiceControlApiRoute.ARCHIVE_FAILED_MESSAGE_ROUTE)
                            .Patch(messageIds);
        }
    }
}
