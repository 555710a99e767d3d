using System.Collections.Generic;

namespace AxisBaseEntityModel
{
    /// <summary>
    /// An entity whose changes are sent to the other stores.
    /// </summary>
    public interface IDataSyncEntity
    {
        /// <summary>
        /// False keeps this entity out of sync.
        /// </summary>
        bool PerformSync { get; }

        /// <summary>
        /// Names of the properties whose changes are sent; changes to any other property are not.
        /// </summary>
        IList<string> PropertiesToSync { get; }

        /// <summary>
        /// Name of the property whose original value identifies the record in the other stores.
        /// </summary>
        string SyncKeyPropertyName { get; }
    }
}
