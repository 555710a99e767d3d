/*
 * Maps a GunsmithFirearmInventory record to its identifier in an external system: an int
 * GunsmithFirearmInventoryID, a long ExternalGunsmithFirearmInventoryID and an ExternalSource that
 * starts as an empty string, plus a virtual navigation property to the related record. The setters
 * store values as given, and assigning the navigation does not update the ID.
 */
using System;

namespace TALLARIO.DataLayer
{
    public class ExternalGunsmithFirearmInventory : DataLayerBase
    {
        #region Composite And Single Primary Key

        private int _GunsmithFirearmInventoryID;
        private long _ExternalGunsmithFirearmInventoryID;
        private string _ExternalSource = String.Empty;

        public int GunsmithFirearmInventoryID { get { return _GunsmithFirearmInventoryID; } set { _GunsmithFirearmInventoryID = value; } }
        public long ExternalGunsmithFirearmInventoryID { get { return _ExternalGunsmithFirearmInventoryID; } set { _ExternalGunsmithFirearmInventoryID = value; } }
        public string ExternalSource { get { return _ExternalSource; } set { _ExternalSource = value; } }

        #endregion

        #region Members

        private GunsmithFirearmInventory _GunsmithFirearmInventory;

        #endregion


        #region Relationships

        public virtual GunsmithFirearmInventory GunsmithFirearmInventory
        {
            get { return _GunsmithFirearmInventory; }
            set { _GunsmithFirearmInventory = value; }
        }

        #endregion
    }
}
