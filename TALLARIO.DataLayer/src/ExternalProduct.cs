/*
 * Maps a local product to an outside system's product id and source name, carrying both the
 * ProductID number and a Product reference.
 */
using System.ComponentModel.DataAnnotations;
using AxisBaseDataLayer;
using AxisCommonModel;

namespace TALLARIO.DataLayer
{
    public class ExternalProduct : DataLayerBase
    {
        #region Data Members

        private long _ProductID;

        private long _ExternalProductID;

        private string _ExternalSource = string.Empty;

        /// <summary>
        /// Left null by the constructor, and nothing here fills it from ProductID or keeps it in
        /// step, so code that needs the product must set or load it separately.
        /// </summary>
        private Product _Product;

        #endregion

        #region Public Properties

        public long ProductID
        {
            get
            {
                return _ProductID;
            }

            set
            {
                _ProductID = value;
            }
        }

        public long ExternalProductID
        {
            get
            {
                return _ExternalProductID;
            }

            set
            {
                _ExternalProductID = value;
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

        /// <summary>
        /// Declared virtual, so a derived type may override how the product is got or set.
        /// </summary>
        public virtual Product Product
        {
            get
            {
                return _Product;
            }

            set
            {
                _Product = value;
            }
        }

        #endregion

        #region Constructors

        public ExternalProduct()
        {
        }

        #endregion

    }
}
