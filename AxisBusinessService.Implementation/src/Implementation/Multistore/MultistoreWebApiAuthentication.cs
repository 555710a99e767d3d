/*
 * Obtains an access token for the multistore web API. It posts password-grant form credentials to
 * the login route, under the base URL read from the key-value lookup. It stores the response in
 * LoginResponse and throws when no token comes back. The class is a shared MEF export under the
 * multistore access-token key, so all importers get one instance.
 */
using AxisBaseBusinessService.Implementation;
using AxisBaseBusinessService.Interfaces;
using AxisBusinessService.Interfaces.KeyValueServices;
using AxisExceptionTypes;
using Axis.WebAPIClient;
using Microsoft.Practices.ServiceLocation;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Net.Http;

namespace AxisBusinessService.Implementation.Multistore
{
    [Export(AxisConstantLibrary.AccessTokenDependencyKey.MULTISTORE_WEBAPI, typeof(IAccessToken))]
    [PartCreationPolicy(CreationPolicy.Shared)]
    class MultistoreWebapiAuthentication : AccessTokenBusinessServiceBase
    {
        public override void Login()
        {
            var keyValues = new[]
            {
                new KeyValuePair<string,string>("username", "AxisStoreApp"),
                new KeyValuePair<string, string>("password", "<password>"),
                new KeyValuePair<string, string>("grant_type","password")
            };

            var formEncodedContent = new FormUrlEncodedContent(keyValues);
            // Uses only the first value of the "AxisWebAppUrl" lookup list; FirstOrDefault gives
            // null when that list is empty.
            string baseUrl = ServiceLocator.Current.GetInstance<IKeyValueBusinessService>().GetKeyValueLookupList("AxisWebAppUrl").FirstOrDefault();
            var apiClient = ApiClient.Configure(baseUrl).SetRoute(AxisConstantLibrary.WebApiRoutes.LOGIN);
            var result = apiClient.Post<FormUrlEncodedContent, LoginRequestResponse>(formEncodedContent);

            // LoginResponse is assigned before the check below, so a reply without a token still
            // replaces the stored response before the exception is thrown.
            LoginResponse = result.Content;

            // IsNullOrEmpty treats a missing token and an empty token alike as a failed login.
            if (string.IsNullOrEmpty(LoginResponse.access_token))
            {
                throw new BusinessServiceException("Failed to get access to multistore web api.");
            }
        }
    }
}
