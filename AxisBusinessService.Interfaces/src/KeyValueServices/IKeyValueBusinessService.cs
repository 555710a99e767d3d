using System.Collections.Generic;

namespace AxisBusinessService.Interfaces.KeyValueServices
{
    /// <summary>
    /// Business service over the key/value lookup table.
    /// </summary>
    public interface IKeyValueBusinessService
    {
        /// <summary>
        /// Gets the values stored under a key for the current store; an unknown key gives an empty list.
        /// </summary>
        IList<string> GetKeyValueLookupList(string keyName);

        /// <summary>
        /// Stores a value under a key, global or for the current store.
        /// </summary>
        void SetKeyValueLookup(string keyName, string keyValue, string description, bool isGlobal = true);
    }
}
