/*
 * Holds one changed entity for data sync: the entity object, its key value as text, and its
 * changed properties that are listed for sync.
 */
using System.Collections.Generic;

namespace TALLARIO.DataLayer.DataSync
{
    public class DataSyncEntity
    {
        public DataSyncEntity()
        {
            DataSyncPropertyList = new List<DataSyncProperty>();
        }

        #region Public Properties
        public object Entity { get; set; }

        public IList<DataSyncProperty> DataSyncPropertyList { get; set; }

        public string IdentifierValue { get; set; }
        #endregion
    }
}
