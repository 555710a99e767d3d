/*
 * Associates a local sales order with the id and source name an outside system uses for it,
 * holding both the SalesOrderId key and a SalesOrder reference.
 */
using System.ComponentModel.DataAnnotations;
using AxisBaseDataLayer;
using AxisCommonModel;

namespace TALLARIO.DataLayer
{
    public class ExternalSalesOrder : DataLayerBase
    {
        #region Data Members

        /// <summary>
        /// This key and the SalesOrder reference are separate fields, so nothing keeps them
        /// pointing at the same order.
        /// </summary>
        private long _SalesOrderId;

        private long _ExternalSalesOrderId;

        /// <summary>
        /// A fresh instance reports "" here, not null, because the field is initialised, and the
        /// setter does not trim, check or reject any value.
        /// </summary>
        private string _ExternalSource = string.Empty;

        private SalesOrder _SalesOrder;

        #endregion

        #region Public Properties

        public long SalesOrderId
        {
            get
            {
                return _SalesOrderId;
            }

            set
            {
                _SalesOrderId = value;
            }
        }

        public long ExternalSalesOrderId
        {
            get
            {
                return _ExternalSalesOrderId;
            }

            set
            {
                _ExternalSalesOrderId = value;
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

        public virtual SalesOrder SalesOrder
        {
            get
            {
                return _SalesOrder;
            }

            set
            {
                _SalesOrder = value;
            }
        }

        #endregion

        #region Constructors

        public ExternalSalesOrder()
        {
        }

        #endregion

    }
}
