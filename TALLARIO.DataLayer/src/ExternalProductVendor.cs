/*
 * Ties a local product-vendor record to its id in an outside system and that system's name, with a
 * ProductVendor reference alongside the numeric ProductVendorID.
 */
using System.ComponentModel.DataAnnotations;
using AxisBaseDataLayer;
using AxisCommonModel;

namespace TALLARIO.DataLayer
{
    public class ExternalProductVendor : DataLayerBase
    {
        #region Data Members

        /// <summary>
        /// Kept apart from the ProductVendor reference: assigning the reference does not change
        /// this number, and assigning this number does not load the reference.
        /// </summary>
        private long _ProductVendorID;

        private long _ExternalProductVendorID;

        /// <summary>
        /// Initialised to string.Empty, so reading it on a fresh object gives "" rather than null,
        /// and later assignments are stored as given, null included.
        /// </summary>
        private string _ExternalSource = string.Empty;

        private ProductVendor _ProductVendor;

        #endregion

        #region Public Properties

        public long ProductVendorID
        {
            get
            {
                return _ProductVendorID;
            }

            set
            {
                _ProductVendorID = value;
            }
        }

        public long ExternalProductVendorID
        {
            get
            {
                return _ExternalProductVendorID;
            }

            set
            {
                _ExternalProductVendorID = value;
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

        public virtual ProductVendor ProductVendor
        {
            get
            {
                return _ProductVendor;
            }

            set
            {
                _ProductVendor = value;
            }
        }

        #endregion

        #region Constructors

        public ExternalProductVendor()
        {
        }

        #endregion

    }
}
