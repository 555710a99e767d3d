/*
 * Records the share of one purchase order line allocated to a single store, keyed by a long ID and
 * pointing to its parent detail line and to a CompanyStore. It carries both StoreID, from
 * ICompanyStore, and DistributionStoreID, held as separate values. Setters store and notify by
 * name. ConvertToModel copies only scalar fields, so it reads no navigation property and works
 * whether or not the relations are loaded.
 */
using System;
using System.Data.SqlTypes;
using System.ComponentModel;

namespace TALLARIO.DataLayer
{
    public class CentralizedPurchaseOrderDetailDistribution : DataLayerBase, Interfaces.IStandardFields, Interfaces.ICompanyStore
    {
        private long _CentralizedPurchaseOrderDetailDistributionID;
        private int _CompanyID;
        private int _StoreID;
        private long _CentralizedPurchaseOrderDetailID;
        /// <summary>
        /// Independent of StoreID; nothing here keeps the two equal or different, and the model
        /// receives both.
        /// </summary>
        private int _DistributionStoreID;
        /// <summary>
        /// Only active rows count toward the parent line's
        /// CentralizedPurchaseOrderDistributionQtySum. Setting Active to false removes this
        /// quantity from that total without deleting the row. No range check is made, so a zero or
        /// negative quantity is stored and summed as given.
        /// </summary>
        private int _QtyOrdered;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        private string _UpdateMachineName = string.Empty;
        private bool _Active;
        private CentralizedPurchaseOrderDetail _CentralizedPurchaseOrderDetail;
        /// <summary>
        /// The CompanyStore navigation property and DistributionStoreID are stored apart; assigning
        /// one does not change the other in this class.
        /// </summary>
        private CompanyStore _CompanyStore;

        /// <summary>
        /// Does nothing, so a new instance starts with null navigation properties, zero quantities
        /// and IDs, and Active false.
        /// </summary>
        public CentralizedPurchaseOrderDetailDistribution()
        {
        }

        #region INotifyProeprtyChanged
        /// <summary>
        /// new hides any inherited PropertyChanged, so notifications go only to handlers attached
        /// to this event.
        /// </summary>
        public new event PropertyChangedEventHandler PropertyChanged;
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }
        #endregion INotifyProeprtyChanged
        #region Public Properties
        //Properties
        public long CentralizedPurchaseOrderDetailDistributionID
        {
            get { return _CentralizedPurchaseOrderDetailDistributionID; }
            set
            {
                _CentralizedPurchaseOrderDetailDistributionID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CentralizedPurchaseOrderDetailDistributionID"));
            }
        }

        public int CompanyID
        {
            get { return _CompanyID; }
            set
            {
                _CompanyID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CompanyID"));
            }
        }

        public int StoreID
        {
            get { return _StoreID; }
            set
            {
                _StoreID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StoreID"));
            }
        }

        public long CentralizedPurchaseOrderDetailID
        {
            get { return _CentralizedPurchaseOrderDetailID; }
            set
            {
                _CentralizedPurchaseOrderDetailID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CentralizedPurchaseOrderDetailID"));
            }
        }

        public int DistributionStoreID
        {
            get { return _DistributionStoreID; }
            set
            {
                _DistributionStoreID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DistributionStoreID"));
            }
        }

        public int QtyOrdered
        {
            get { return _QtyOrdered; }
            set
            {
                _QtyOrdered = value;
                OnPropertyChanged(new PropertyChangedEventArgs("QtyOrdered"));
            }
        }

        public int UpdateUserID
        {
            get { return _UpdateUserID; }
            set
            {
                _UpdateUserID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID"));
            }
        }

        public DateTime UpdateDateTime
        {
            get { return _UpdateDateTime; }
            set
            {
                _UpdateDateTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime"));
            }
        }
        public string UpdateMachineName
        {
            get { return _UpdateMachineName; }
            set
            {
                _UpdateMachineName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName"));
            }
        }

        public bool Active
        {
            get { return _Active; }
            set
            {
                _Active = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Active"));
            }
        }

        public virtual CentralizedPurchaseOrderDetail CentralizedPurchaseOrderDetail
        {
            get { return _CentralizedPurchaseOrderDetail; }
            set
            {
                _CentralizedPurchaseOrderDetail = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CentralizedPurchaseOrderDetail"));
            }
        }

        public virtual CompanyStore CompanyStore
        {
            get { return _CompanyStore; }
            set
            {
                _CompanyStore = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CompanyStore"));
            }
        }
        #endregion Public Properties

        /// <summary>
        /// The model gets the two IDs, QtyOrdered, StoreID, CompanyID and DistributionStoreID, but
        /// not Active. After conversion an inactive distribution can no longer be told apart from
        /// an active one, so callers that need that distinction filter before converting.
        /// </summary>
        public AxisBusinessService.Model.CentralizedPurchaseOrder.CentralizedPurchaseOrderDetailDistributionModel ConvertToModel()
        {
            return new AxisBusinessService.Model.CentralizedPurchaseOrder.CentralizedPurchaseOrderDetailDistributionModel()
            {
                CentralizedPurchaseOrderDetailID = this.CentralizedPurchaseOrderDetailID,
                CentralizedPurchaseOrderDetailDistributionID = this.CentralizedPurchaseOrderDetailDistributionID,
                QtyOrdered = this.QtyOrdered,
                StoreID = this.StoreID,
                CompanyID = this.CompanyID,
                DistributionStoreID = this.DistributionStoreID
                
            };
        }
    }
}
