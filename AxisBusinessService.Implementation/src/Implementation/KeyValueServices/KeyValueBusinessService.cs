/*
 * Reads and writes key/value lookup entries for the current company and store.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using AxisBaseBusinessService.Implementation;
using AxisBaseBusinessService.Interfaces;
using AxisBusinessService.Interfaces.KeyValueServices;
using AxisDataService.Interfaces.KeyValueLookup;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Implementation.KeyValueServices
{
    [Export(typeof(IKeyValueBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class KeyValueBusinessService: BusinessServiceBase, IKeyValueBusinessService
    {
        /// <summary>
        /// Returns distinct Values for keyName from active rows in CompanyId that are either global
        /// or belong to StoreId. An unknown key yields an empty list.
        /// </summary>
        public IList<string> GetKeyValueLookupList(string keyName)
        {
            return DataServiceUnitOfWork.DataAccessService.All<KeyValueLookup>()
                .Where(
                    kvl => kvl.KeyName == keyName && kvl.Active && kvl.CompanyID == CompanyId &&
                           (kvl.IsGlobal || kvl.StoreID == StoreId))
                .Select(kvl => kvl.Value)
                .Distinct()
                .ToList();
        }

        /// <summary>
        /// Passes the call to the lookup data service unchanged; isGlobal is true unless the caller
        /// says otherwise.
        /// </summary>
        public void SetKeyValueLookup(string keyName, string keyValue, string description, bool isGlobal=true)
        {
            ResolveDataService<IKeyValueLookupDataService>().SetKeyValueLookup(keyName, keyValue, description, isGlobal);
        }
    }
}
