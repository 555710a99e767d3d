/*
 * Fetches lists of failed and archived sync messages, and single message bodies, from two sources.
 * The remote source's base address is the first value of the "AxisWebAppUrl" key-value lookup, and
 * each remote call carries an access token. The local source is the "ServiceControlAddress" app
 * setting, and its calls send no token. Remote lists are always queried by the store key; when the
 * IS_HQSTORE setting is true, a second query by company id is appended to the same list. The store
 * key and company id come from the injected company store settings, while the token service and
 * the HQ flag are static and shared by all instances.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Configuration;
using System.Linq;
using FenveNor.Services.Core.Configuration;
using AxisBaseBusinessService.Implementation;
using AxisBaseBusinessService.Interfaces;
using AxisBusinessService.Interfaces.DataSync.FailedMessages;
using AxisBusinessService.Interfaces.KeyValueServices;
using Axis.Enterprise.Models.ServiceController;
using Axis.WebAPIClient;

namespace AxisBusinessService.Implementation.DataSync.FailedMessages
{
    [Export(typeof(IRetrieveFailedMessages))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    internal class RetrieveFailedMessages : BusinessServiceBase, IRetrieveFailedMessages
    {
        /// <summary>
        /// Static and filled lazily by WebapiAuthenticationSvc, so the first token service resolved
        /// is reused by every instance of this class.
        /// </summary>
        private static IAccessToken _webapiAuthenticationSvc;
        private readonly ICompanyStoreSettings _companyStoreSettings;

        [ImportingConstructor]
        public RetrieveFailedMessages(ICompanyStoreSettings companyStoreSettings)
        {
            _companyStoreSettings = companyStoreSettings;
        }

        /// <summary>
        /// Parsed once when the type is initialized; bool.Parse throws if the setting is absent or
        /// is not "true" or "false", and the type then cannot be used.
        /// </summary>
        private static bool _isHQStore = bool.Parse(ConfigurationManager.AppSettings[AxisConstantLibrary.ApplicationSettingName.IS_HQSTORE]);

        protected IAccessToken WebapiAuthenticationSvc
        {
            get
            {
                // The assignment inside ?? runs only while the field is null, so the service
                // locator is asked for the token service just once.
                return _webapiAuthenticationSvc ?? (_webapiAuthenticationSvc = ServiceLocator.GetInstance<IAccessToken>(AxisConstantLibrary.AccessTokenDependencyKey.MULTISTORE_WEBAPI));
            }
        }

        public List<FailedMessagesSummary> GetAzureFailedMessages()
        {
            // The store-key results form the list that the HQ results are appended to, so the
            // store's own messages come first.
            var allFailedMessages = GetAzureFailedMessagesByStoreKey(AxisConstantLibrary.WebApiRoutes.AZURE_FAILED_MESSAGES_RETRIEVE);

            // A store with IS_HQSTORE set to true makes two remote calls and returns one combined
            // list; any other store makes a single call.
            if (_isHQStore)
            {
                var hqFailedMessages = GetAzureFailedMessagesByCompanyId(AxisConstantLibrary.WebApiRoutes.AZURE_HQ_FAILED_MESSAGES_RETRIEVE);
                allFailedMessages.AddRange(hqFailedMessages);
            }

            return allFailedMessages;
        }

        public List<FailedMessagesSummary> GetAzureArchivedFailedMessages()
        {
            var allArchivedFailedMessages = GetAzureFailedMessagesByStoreKey(AxisConstantLibrary.WebApiRoutes.AZURE_ARCHIVED_FAILED_MESSAGES_RETRIEVE);

            if (_isHQStore)
            {
                var hqArchivedFailedMessages = GetAzureFailedMessagesByCompanyId(AxisConstantLibrary.WebApiRoutes.AZURE_HQ_ARCHIVED_FAILED_MESSAGES_RETRIEVE);
                allArchivedFailedMessages.AddRange(hqArchivedFailedMessages);
            }

            return allArchivedFailedMessages;
        }

        private List<FailedMessagesSummary> GetAzureFailedMessagesByCompanyId(string route)
        {
            // "companyId" and "storeKey" are the parameter names passed to Get; the two helpers
            // differ only in which one they send.
            var request = new Dictionary<string, object>()
                {
                    { "companyId", _companyStoreSettings.CompanyId }
                };

            return GetAzureFailedMessagesInternal(route, request);
        }

        private List<FailedMessagesSummary> GetAzureFailedMessagesByStoreKey(string route)
        {
            var request = new Dictionary<string, object>()
                {
                    { "storeKey", _companyStoreSettings.StoreKey }
                };

            return GetAzureFailedMessagesInternal(route, request);
        }

        private List<FailedMessagesSummary> GetAzureFailedMessagesInternal(string route, Dictionary<string, object> request)
        {
            // The lookup runs through the global service locator on every call, and FirstOrDefault
            // yields null if the list is empty. A fresh token is requested for each call, and only
            // the response Content is returned.
            var failedMessages = ApiClient.Configure(Microsoft.Practices.ServiceLocation.ServiceLocator.Current.GetInstance<IKeyValueBusinessService>().GetKeyValueLookupList("AxisWebAppUrl").FirstOrDefault())
                                          .SetRoute(route, WebapiAuthenticationSvc.GetAccessToken())
                                          .Get<List<FailedMessagesSummary>>(request);

            return failedMessages.Content;
        }

        public List<FailedMessagesSummary> GetLocalStoreFailedMessages()
        {
            return GetLocalStoreFailedMessagesInternal(AxisConstantLibrary.ServiceControlApiRoute.FAILED_MESSAGES_ROUTE);
        }

        public List<FailedMessagesSummary> GetLocalStoreArchivedFailedMessages()
        {
            return GetLocalStoreFailedMessagesInternal(AxisConstantLibrary.ServiceControlApiRoute.ARCHIVED_MESSAGES_ROUTE);
        }

        /// <summary>
        /// Local calls send neither a token nor parameters; the route alone chooses failed or
        /// archived messages.
        /// </summary>
        public List<FailedMessagesSummary> GetLocalStoreFailedMessagesInternal(string route)
        {
            var failedMesssages = ApiClient.Configure(ConfigurationManager.AppSettings["ServiceControlAddress"])
                                           .SetRoute(route)
                                           .Get<List<FailedMessagesSummary>>();

            return failedMesssages.Content;
        }

        public string GetAzureMessageBody(string messageId)
        {
            var request = new Dictionary<string, object>
                {
                    { "messageId", messageId }
                };

            var messageBody = ApiClient.Configure(Microsoft.Practices.ServiceLocation.ServiceLocator.Current.GetInstance<IKeyValueBusinessService>().GetKeyValueLookupList("AxisWebAppUrl").FirstOrDefault())
                                       .SetRoute(AxisConstantLibrary.WebApiRoutes.RETRIEVE_MESSAGE_BODY, WebapiAuthenticationSvc.GetAccessToken())
                                       .Get<string>(request);

            return messageBody.Content;
        }

        public string GetLocalStoreMessageBody(string messageId)
        {
            // The message id is inserted straight into the route path, as in
            // messages/{messageId}/body.
            var messageBody = ApiClient.Configure(ConfigurationManager.AppSettings["ServiceControlAddress"])
                                       .SetRoute($"messages/{messageId}/body")
                                       .Get<string>();

            return messageBody.Content;
        }
    }
}
