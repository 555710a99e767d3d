/*
 * Looks up one KeyValueStore row by key name, limited to the company and store from
 * DataServiceBase.
 */
using System.ComponentModel.Composition;
using System.Linq;
using TALLARIO.DataLayer;
using AxisBaseDataService.Implementation;
using AxisDataService.Interfaces.KeyValueStore;

namespace AxisDataService.Implementation.KeyValueStore
{
    [Export(typeof(IKeyValueStoreDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class KeyValueStoreDataService : DataServiceBase, IKeyValueStoreDataService
    {
        public KeyValueStoreDataService()
        {
        }

        public TALLARIO.DataLayer.KeyValueStore GetKeyValueStoreByKeyName(string keyName)
        {
            // Returns the first match, or null when no row matches; the row's value is returned as
            // stored and not interpreted here.
            return DataAccessService.All<TALLARIO.DataLayer.KeyValueStore>().FirstOrDefault(k => k.KeyName == keyName &&
                                                                                               k.CompanyID == CompanyId &&
                                                                                               k.StoreID == StoreId);
        }
    }
}
