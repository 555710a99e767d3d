/*
 * Collects inventory rows for one UPC across stores. The public method resets the list field, adds
 * the current store's row from the local data service, and then, when the multi-store setting is
 * on, appends other stores' rows fetched from a web API using an access token. The local row is
 * added before any remote row, so it is the first entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Axis.WebAPIClient;
using Axis.WebAPIClient.Interfaces.Models;

using AxisBaseBusinessService.Implementation;
using AxisBaseBusinessService.Interfaces;

using AxisBusinessService.InventoryManagement.Interfaces;
using AxisBusinessService.InventoryManagement.Model;
using AxisBusinessService.Interfaces.KeyValueServices;

using AxisConstantLibrary;

using AxisDataService.InventoryManagement.Interfaces;

using AxisExceptionTypes;

using Microsoft.Practices.ServiceLocation;

namespace AxisBusinessService.InventoryManagement.Implementation
{
    public class MultiStoreInformationService : BusinessServiceBase, IMultiStoreInventoryInformationService
    {
        /// <summary>
        /// Filled by the two private setters during one lookup; the same list object is returned to
        /// the caller.
        /// </summary>
        private List<StoreInventoryInformation> _storeInventoryInformations;

        /// <summary>
        /// Static, so one token service is shared by all instances after the first lookup.
        /// </summary>
        private static IAccessToken _webapiAuthenticationSvc;

        /// <summary>
        /// Resolved from the service locator on first read, using the multi-store web API
        /// dependency key, and reused afterwards.
        /// </summary>
        protected IAccessToken WebapiAuthenticationSvc
        {
            get
            {
                if (_webapiAuthenticationSvc == null)
                {
                    _webapiAuthenticationSvc = ServiceLocator.GetInstance<IAccessToken>(AxisConstantLibrary.AccessTokenDependencyKey.MULTISTORE_WEBAPI);
                }

                return _webapiAuthenticationSvc;
            }
        }

        /// <summary>
        /// With the multi-store setting off, the returned list holds exactly one entry, the local
        /// row.
        /// </summary>
        public IList<StoreInventoryInformation> GetMultiStoreInventoryInformationByUPC(string upc)
        {
            // Rebuilt on each call, so an instance should not be used from two threads at once.
            _storeInventoryInformations = new List<StoreInventoryInformation>();

            SetCurrentStoreInformation(upc);

            // Remote lookup errors are swallowed, leaving only the current store's row.
            if (ApplicationSettingsHelper.GetMultiStore())
            {
                try
                {
                    SetMultiStoreInventoryInformation(upc);
                }
                catch (Exception)
                {

                }
            }

            return _storeInventoryInformations;
        }

        private void SetCurrentStoreInformation(string upc)
        {
            // The data access handle covers only the local query and is disposed before the remote
            // call starts.
            using (ServiceDataAccessHandle)
            {
                var info = ResolveDataService<IInventoryLevelDataService>().GetCurrentStoreInventoryInformationByUPC(upc);
                _storeInventoryInformations.Add(info);
            }
        }

        private void SetMultiStoreInventoryInformation(string upc)
        {
            // The UPC is the only query parameter sent with the GET request.
            var requestParamers = new Dictionary<string, object>()
                                                        {
                                                            {"upc", upc }
                                                        };

            // Uses the first AxisWebAppUrl value.
            var response = ApiClient
                .Configure(Microsoft.Practices.ServiceLocation.ServiceLocator.Current.GetInstance<IKeyValueBusinessService>().GetKeyValueLookupList("AxisWebAppUrl").FirstOrDefault())
                .SetRoute(AxisConstantLibrary.WebApiRoutes.STORES_INVENTORY_INFORMATION_BY_UPC, WebapiAuthenticationSvc.GetAccessToken())
                .Get<List<StoreInventoryInformation>>(requestParamers);

            // A non-empty Error adds no rows and raises nothing here, so the caller cannot tell a
            // failed call from one that found no other stores.
            if (string.IsNullOrEmpty(response.Error))
            {
                // The current store is filtered out because it was already added from the local
                // data.
                _storeInventoryInformations.AddRange(response.Content.Where(x => x.StoreId != ApplicationSettingsHelper.GetStoreId()));
            }
        }
    }
}
