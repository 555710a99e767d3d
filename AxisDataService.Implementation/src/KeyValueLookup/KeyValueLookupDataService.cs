using System;
using VALSAVEX.Common.Infrastructure.Resources;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Data.Entity;
using System.Globalization;
using TALLARIO.DataLayer;
using AxisBaseDataService.Implementation;
using AxisDataService.Interfaces.KeyValueLookup;

namespace AxisDataService.Implementation.KeyValueLookup
{
    [Export(typeof(IKeyValueLookupDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class KeyValueLookupDataService : DataServiceBase, IKeyValueLookupDataService
    {
        public List<string> GetValuesByKey(string keyName)
        {
            // Store-specific and global values for the company are merged. Distinct drops repeats,
            // and inactive rows are skipped.
            return DataAccessService.All<TALLARIO.DataLayer.KeyValueLookup>()
                .Where(kvl => kvl.KeyName == keyName && kvl.Active && kvl.CompanyID == CompanyId && (kvl.IsGlobal || kvl.StoreID == StoreId))
                .Select(kvl => kvl.Value)
                .Distinct()
                .ToList();
        }

        /// <summary>
        /// Sets the key value lookup value per key. If none is found, it will create a new record.
        /// <para>Never assign IsGlobal to false unless you are supplying the NetBios ClientNetId name as the StoreID.</para>
        /// </summary>
        /// <param name="keyName">Name of the key.</param>
        /// <param name="keyValue">The key value.</param>
        /// <param name="description">Use to describe the record if created, otherwise the description won't be edited.</param>
        /// <param name="isGlobal">if set to <c>true</c> represents a global value. For all scenarios this should be true unless there is a compelling reason to insert a store-level value.</param>
        public void SetKeyValueLookup(string keyName, string keyValue, string description, bool isGlobal = true)
        {
            using (var axisContext = new TALLARIOEntities())
            {
                // The lookup uses the same filter as the readers, so an existing global row is
                // updated even when a store-level write is asked for. IsGlobal and Description of
                // an existing row stay unchanged.
                var keyValueLookup = axisContext.KeyValueLookups.FirstOrDefault(
                    kvl => kvl.KeyName == keyName && kvl.Active && kvl.CompanyID == CompanyId && (kvl.IsGlobal || kvl.StoreID == StoreId));

                if (keyValueLookup != null)
                {
                    // The filter already requires Active, so this only restates it before saving.
                    keyValueLookup.Active = true;
                    keyValueLookup.Value = keyValue;
                    HelperFunctions.SetCommonFields(keyValueLookup);
                }
                else
                {
                    // A new row always carries the current StoreID, whatever the value of
                    // isGlobal.
                    var item = new TALLARIO.DataLayer.KeyValueLookup
                    {
                        Active = true,
                        CompanyID = CompanyId,
                        StoreID = StoreId,
                        IsGlobal = isGlobal,
                        KeyName = keyName,
                        Value = keyValue,
                        Description = description
                    };
                    HelperFunctions.SetCommonFields(item);
                    axisContext.KeyValueLookups.Add(item);
                }
                // One SaveChanges covers both the update path and the insert path.
                axisContext.SaveChanges();
            }
        }

        public DateTime? GetDateTimeValueByKey(string keyName)
        {
            using (var axisContext = new TALLARIOEntities())
            {
                var kvlRec = axisContext.KeyValueLookups.FirstOrDefault(
                    kvl => kvl.KeyName == keyName && kvl.Active && kvl.CompanyID == CompanyId && (kvl.IsGlobal || kvl.StoreID == StoreId));

                DateTime valueDate;
                // Returns null for a missing row, an empty value, or text that cannot be parsed as
                // a date. TryParse uses the current culture, matching how the DateTime overload
                // writes.
                return string.IsNullOrEmpty(kvlRec?.Value) || !DateTime.TryParse(kvlRec.Value, out valueDate)
                    ? (DateTime?) null
                    : valueDate;
            }
        }

        /// <summary>
        /// Sets the key value lookup value per key. If none is found, it will create a new record.
        /// <para>Never assign IsGlobal to false unless you are supplying the NetBios ClientNetId name as the StoreID.</para>
        /// </summary>
        /// <param name="keyName">Name of the key.</param>
        /// <param name="keyValue">The key value.</param>
        /// <param name="description">Use to describe the record if created, otherwise the description won't be edited.</param>
        /// <param name="isGlobal">if set to <c>true</c> represents a global value. For all scenarios this should be true unless there is a compelling reason to insert a store-level value.</param>
        public void SetKeyValueLookup(string keyName, DateTime keyValue, string description, bool isGlobal = true)
        {
            // The value is stored as current-culture text. Reading it under another culture may
            // fail to parse or swap day and month. The default format also drops fractions of a
            // second.
            SetKeyValueLookup(keyName, keyValue.ToString(CultureInfo.CurrentCulture), description, isGlobal);
        }
    }
}
