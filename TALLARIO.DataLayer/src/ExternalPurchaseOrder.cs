/*
 * Links a local purchase order, by PurchaseOrderID and a PurchaseOrder reference, to the id and
 * source name an outside system uses for it. It holds data only and adds no behaviour of its own
 * beyond what DataLayerBase supplies.
 */
using System.ComponentModel.DataAnnotations;
using AxisBaseDataLayer;
using AxisCommonModel;

namespace TALLARIO.DataLayer
{
    public class ExternalPurchaseOrder : DataLayerBase
    {
        #region Data Members

        private long _PurchaseOrderID;

        private long _ExternalPurchaseOrderID;

        private string _ExternalSource = string.Empty;

        private PurchaseOrder _PurchaseOrder;

        #endregion

        #region Public Properties

        public long PurchaseOrderID
        {
            get
            {
                return _PurchaseOrderID;
            }

            set
            {
                _PurchaseOrderID = value;
            }
        }

        public long ExternalPurchaseOrderID
        {
            get
            {
                return _ExternalPurchaseOrderID;
            }

            set
            {
                _ExternalPurchaseOrderID = value;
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
        /// Virtual, so a derived type can change how the reference is returned or stored.
        /// </summary>
        public virtual PurchaseOrder PurchaseOrder
        {
            get
            {
                return _PurchaseOrder;
            }

            set
            {
                _PurchaseOrder = value;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Sets nothing beyond the field initialisers: ids start at 0, ExternalSource at "" and
        /// PurchaseOrder at null.
        /// </summary>
        public ExternalPurchaseOrder()
        {
        }

        #endregion

    }
}
