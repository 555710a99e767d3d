/*
 * Maps a local vendor to the id and name of an outside system that knows it, with the VendorID key
 * and a Vendor reference kept side by side.
 */
using System.ComponentModel.DataAnnotations;
using AxisBaseDataLayer;
using AxisCommonModel;

namespace TALLARIO.DataLayer
{
    public class ExternalVendor : DataLayerBase
    {
        #region Data Members

        /// <summary>
        /// VendorID is an int but ExternalVendorID is a long, so outside ids wider than int range
        /// can be held even though local ones cannot.
        /// </summary>
        private int _VendorID;

        private long _ExternalVendorID;

        private string _ExternalSource = string.Empty;

        /// <summary>
        /// Null on a new instance and never filled from VendorID here.
        /// </summary>
        private Vendor _Vendor;

        #endregion

        #region Public Properties

        public int VendorID
        {
            get
            {
                return _VendorID;
            }

            set
            {
                _VendorID = value;
            }
        }

        public long ExternalVendorID
        {
            get
            {
                return _ExternalVendorID;
            }

            set
            {
                _ExternalVendorID = value;
            }
        }

        public string ExternalSource
        {
            get
            {
                return _ExternalSource;
            }

            set
            {
                _ExternalSource = value;
            }
        }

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

        #endregion

        #region Constructors

        public ExternalVendor()
        {
        }

        #endregion

    }
}
