using System;
using System.Collections.Generic;

using AxisBaseDataService.Interfaces;

namespace AxisDataService.Interfaces.KeyValueLookup
{
    /// <summary>
    /// Data service contract of KeyValueLookupDataService: get/set lookup values (string/date).
    /// </summary>
    public interface IKeyValueLookupDataService : IDataService, IDataServiceInitialize
    {
        List<string> GetValuesByKey(string keyName);

        /// <summary>
        /// Sets the key value lookup value per key. If none is found, it will create a new record.
        /// <para>Never assign IsGlobal to false unless you are supplying the NetBios ClientNetId name as the StoreID.</para>
        /// </summary>
        /// <param name="keyName">Name of the key.</param>
        /// <param name="keyValue">The key value.</param>
        /// <param name="description">Use to describe the record if created, otherwise the description won't be edited.</param>
        /// <param name="isGlobal">if set to <c>true</c> represents a global value. For all scenarios this should be true unless there is a compelling reason to insert a store-level value.</param>
        void SetKeyValueLookup(string keyName, string keyValue, string description, bool isGlobal = true);

        DateTime? GetDateTimeValueByKey(string keyName);

        /// <summary>
        /// Sets the key value lookup value per key. If none is found, it will create a new record.
        /// <para>Never assign IsGlobal to false unless you are supplying the NetBios ClientNetId name as the StoreID.</para>
        /// </summary>
        /// <param name="keyName">Name of the key.</param>
        /// <param name="keyValue">The key value.</param>
        /// <param name="description">Use to describe the record if created, otherwise the description won't be edited.</param>
        /// <param name="isGlobal">if set to <c>true</c> represents a global value. For all scenarios this should be true unless there is a compelling reason to insert a store-level value.</param>
        void SetKeyValueLookup(string keyName, DateTime keyValue, string description, bool isGlobal = true);
    }
}
