/*
 * Holds one vendor-to-electronic-method link as integer keys plus object references to the linked
 * Vendor and ElectronicMethod. Every accessor only stores or returns its field, with no checks.
 */
namespace TALLARIO.DataLayer
{
    public class VendorElectronicMethodTypeMap : DataLayerBase
    {
        #region Property VendorElectronicMethodMapID
        private int _VendorElectronicMethodMapID;
        public int VendorElectronicMethodMapID
        {
            get { return _VendorElectronicMethodMapID; }
            set
            {
                _VendorElectronicMethodMapID = value;
            }
        }
        #endregion
        #region Property VendorID
        private int _VendorID;
        public int VendorID
        {
            get { return _VendorID; }
            set
            {
                _VendorID = value;
            }
        }
        #endregion
        #region Property InterfaceType
        /// <summary>
        /// InterfaceType is a raw int with no range check, so any value is stored as given, and it
        /// reads as 0 until set.
        /// </summary>
        private int _InterfaceType;
        public int InterfaceType
        {
            get { return _InterfaceType; }
            set
            {
                _InterfaceType = value;
            }
        }
        #endregion
        #region Property ElectronicMethodID
        private int _ElectronicMethodID;
        public int ElectronicMethodID
        {
            get { return _ElectronicMethodID; }
            set
            {
                _ElectronicMethodID = value;
            }
        }
        #endregion


        /// <summary>
        /// The ElectronicMethod reference and ElectronicMethodID are separate fields, so setting
        /// one leaves the other unchanged and callers must keep them consistent. Both navigation
        /// properties are virtual, so a subclass may override them.
        /// </summary>
        private ElectronicMethod _ElectronicMethod;
        public virtual ElectronicMethod ElectronicMethod
        {
            get
            {
                return _ElectronicMethod;
            }
            set
            {
                _ElectronicMethod = value;
            }
        }

        private Vendor _Vendor;
        public virtual Vendor Vendor
        {
            get
            {
                return _Vendor;
            }
            set
            {
                _Vendor = value;
            }
        }

    }
}
