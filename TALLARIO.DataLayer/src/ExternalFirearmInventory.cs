/*
 * Maps a FirearmInventory record to its identifier in an external system: an int
 * FirearmInventoryID, a long ExternalFirearmInventoryID and an ExternalSource that starts as an
 * empty string, plus a virtual FirearmInventory navigation property. The setters store values as
 * given, and assigning the navigation does not update FirearmInventoryID.
 */
using System;

namespace TALLARIO.DataLayer
{
    public class ExternalFirearmInventory : DataLayerBase
    {
        #region Composite And Single Primary Key

        private int _FirearmInventoryID;
        private long _ExternalFirearmInventoryID;
        private string _ExternalSource = String.Empty;

        public int FirearmInventoryID { get { return _FirearmInventoryID; } set { _FirearmInventoryID = value; } }
        public long ExternalFirearmInventoryID { get { return _ExternalFirearmInventoryID; } set { _ExternalFirearmInventoryID = value; } }
        public string ExternalSource { get { return _ExternalSource; } set { _ExternalSource = value; } }

        #endregion

        #region Members

        private FirearmInventory _FirearmInventory;

        #endregion


        #region Relationships

        public virtual FirearmInventory FirearmInventory
        {
            get { return _FirearmInventory; }
            set { _FirearmInventory = value; }
        }

        #endregion
    }
}
