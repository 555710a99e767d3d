using AxisBaseDataService.Interfaces;

namespace AxisDataService.Interfaces.KeyValueStore
{
    /// <summary>
    /// Data service contract of KeyValueStoreDataService: value by key.
    /// </summary>
    public interface IKeyValueStoreDataService : IDataService, IDataServiceInitialize
    {
        /// <summary>
        /// The key must match this company and this store. Store-less or other-store rows are not
        /// returned, and null is returned when nothing matches.
        /// </summary>
        TALLARIO.DataLayer.KeyValueStore GetKeyValueStoreByKeyName(string keyName);
    }
}
