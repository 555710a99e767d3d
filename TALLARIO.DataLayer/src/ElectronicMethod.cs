/*
 * Defines an electronic communication method by numeric type, name and a settings string. It links
 * to the vendor maps that use it through a lazily created collection. Setters store their value
 * and raise PropertyChanged. It has no company, store or update-stamp fields and no validation.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace TALLARIO.DataLayer
{
    public class ElectronicMethod : DataLayerBase
    {
        #region Constructors

        public ElectronicMethod()
        {

        }

        #endregion

        #region Raise Property Changed

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Notifies only when handlers exist; the collection getter's lazy creation does not go
        /// through here.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        #endregion

        #region Database Mapped Public Properties

        private int _ElectronicMethodID;
        /// <summary>
        /// ElectronicMethodID - Key Field
        /// </summary>
        public int ElectronicMethodID
        {
            get { return _ElectronicMethodID; }
            set { _ElectronicMethodID = value; OnPropertyChanged(new PropertyChangedEventArgs("ElectronicMethodID")); }
        }

        /// <summary>
        /// The type is a plain int; nothing here limits its range.
        /// </summary>
        private int _MethodType;
        /// <summary>
        /// MethodType
        /// </summary>
        public int MethodType
        {
            get { return _MethodType; }
            set { _MethodType = value; OnPropertyChanged(new PropertyChangedEventArgs("MethodType")); }
        }

        private string _MethodName = string.Empty;
        /// <summary>
        /// MethodName - Unicode
        /// </summary>
        public string MethodName
        {
            get { return _MethodName; }
            set { _MethodName = value; OnPropertyChanged(new PropertyChangedEventArgs("MethodName")); }
        }

        /// <summary>
        /// Settings are kept as one opaque string; this class does not parse or validate them.
        /// </summary>
        private string _CommunicationSettings = string.Empty;
        /// <summary>
        /// CommunicationSettings - Unicode
        /// </summary>
        public string CommunicationSettings
        {
            get { return _CommunicationSettings; }
            set { _CommunicationSettings = value; OnPropertyChanged(new PropertyChangedEventArgs("CommunicationSettings")); }
        }


        #endregion

        #region Reference Public Properties

        private ICollection<VendorElectronicMethodTypeMap> _VendorElectronicMethodTypeMaps;
        /// <summary>
        /// VendorElectronicMethodTypeMaps - Reference to VendorElectronicMethodTypeMap
        /// </summary>
        public virtual ICollection<VendorElectronicMethodTypeMap> VendorElectronicMethodTypeMaps
        {
            // Creates an empty HashSet on first read so callers can add items without a null
            // check. If null is assigned, the next read creates a fresh empty set without raising
            // PropertyChanged.
            get
            {
                if (_VendorElectronicMethodTypeMaps == null)
                {
                    _VendorElectronicMethodTypeMaps = new HashSet<VendorElectronicMethodTypeMap>();
                }

                return _VendorElectronicMethodTypeMaps;
            }
            // Replacing the whole collection notifies, but adding or removing items in it does
            // not.
            set { _VendorElectronicMethodTypeMaps = value; OnPropertyChanged(new PropertyChangedEventArgs("VendorElectronicMethodTypeMaps")); }
        }
        #endregion
    }
}
