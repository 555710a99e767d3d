/*
 * Holds one row of four values, two UPC strings and two long IDs, on top of DataLayerBase; each
 * property only reads or writes its backing field, with no validation or conversion.
 */
using System.Data.SqlClient;
namespace TALLARIO.DataLayer
{
    public class backup_pod_upc_updates_2012_12_19 : DataLayerBase
    {

        #region Member Variables

        /// <summary>
        /// Starts as an empty string rather than null, though the setter still stores a null it is
        /// given; the same holds for _ProductUPC.
        /// </summary>
        private string _UPC = string.Empty;
        /// <summary>
        /// Starts at 0 until assigned, as does _productid.
        /// </summary>
        private long _purchaseorderdetailid;
        private string _ProductUPC = string.Empty;
        private long _productid;


        #endregion

        #region Public Properties
        public string UPC
        {
            get
            {
                return _UPC;
            }

            set
            {
                _UPC = value;
            }
        }

        public long purchaseorderdetailid
        {
            get
            {
                return _purchaseorderdetailid;
            }

            set
            {
                _purchaseorderdetailid = value;
            }
        }

        public string ProductUPC
        {
            get
            {
                return _ProductUPC;
            }

            set
            {
                _ProductUPC = value;
            }
        }

        public long productid
        {
            get
            {
                return _productid;
            }

            set
            {
                _productid = value;
            }
        }


        #endregion
    }
}
