/*
 * Represents one product line of a central purchase order, pointing back to its header and owning
 * the per-store distributions that split its quantity. Setters store and notify as in the other
 * entities, and the distribution collection is created empty on first read. ConvertToModel
 * flattens the line together with descriptive fields read from the Product and its department,
 * manufacturer and item attributes. It also totals the quantities of the active distributions, so
 * a caller can compare that sum with QtyOrdered.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq;
using System.ComponentModel;

namespace TALLARIO.DataLayer
{
    public class CentralizedPurchaseOrderDetail : DataLayerBase, Interfaces.IStandardFields, Interfaces.ICompanyStore
    {
        private long _CentralizedPurchaseOrderDetailID;
        private int _CompanyID;
        private int _StoreID;
        private long _CentralizedPurchaseOrderID;
        private long _ProductID;
        /// <summary>
        /// This is the line's whole quantity: the header multiplies it by EstimatedCost for its
        /// total, while the distributions carry their own QtyOrdered values, which are summed
        /// separately.
        /// </summary>
        private int _QtyOrdered;
        private decimal _EstimatedCost;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        private string _UpdateMachineName = string.Empty;
        private bool _Active;
        /// <summary>
        /// The parent reference and CentralizedPurchaseOrderID are stored separately; assigning one
        /// does not set the other here.
        /// </summary>
        private CentralizedPurchaseOrder _CentralizedPurchaseOrder;
        private Product _Product;
        private ICollection<CentralizedPurchaseOrderDetailDistribution> _CentralizedPurchaseOrderDetailDistributions;

        public CentralizedPurchaseOrderDetail()
        {
        }

        #region INotifyProeprtyChanged
        /// <summary>
        /// As in the other entities, new hides any inherited member of this name, so only handlers
        /// on this event are raised.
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
        public long CentralizedPurchaseOrderDetailID
        {
            get { return _CentralizedPurchaseOrderDetailID; }
            set
            {
                _CentralizedPurchaseOrderDetailID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CentralizedPurchaseOrderDetailID"));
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

        public long CentralizedPurchaseOrderID
        {
            get { return _CentralizedPurchaseOrderID; }
            set
            {
                _CentralizedPurchaseOrderID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CentralizedPurchaseOrderID"));
            }
        }

        public long ProductID
        {
            get { return _ProductID; }
            set
            {
                _ProductID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProductID"));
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

        public decimal EstimatedCost
        {
            get { return _EstimatedCost; }
            set
            {
                _EstimatedCost = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EstimatedCost"));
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

        public virtual CentralizedPurchaseOrder CentralizedPurchaseOrder
        {
            get { return _CentralizedPurchaseOrder; }
            set
            {
                _CentralizedPurchaseOrder = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CentralizedPurchaseOrder"));
            }
        }

        /// <summary>
        /// Virtual for lazy loading; if it is neither loaded nor filled by a proxy, ConvertToModel
        /// throws at its first read of Product.
        /// </summary>
        public virtual Product Product
        {
            get { return _Product; }
            set
            {
                _Product = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Product"));
            }
        }

        public virtual ICollection<CentralizedPurchaseOrderDetailDistribution> CentralizedPurchaseOrderDetailDistributions
        {
            get
            {
                // A null set is replaced on read by an empty HashSet without raising
                // PropertyChanged, whether it was never assigned or was cleared through the
                // setter. So the Sum in ConvertToModel always has a sequence to enumerate.
                if (_CentralizedPurchaseOrderDetailDistributions == null)
                    _CentralizedPurchaseOrderDetailDistributions = new HashSet<CentralizedPurchaseOrderDetailDistribution>();
                return _CentralizedPurchaseOrderDetailDistributions;
            }
            set
            {
                _CentralizedPurchaseOrderDetailDistributions = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CentralizedPurchaseOrderDetailDistributions"));
            }
        }
        #endregion Public Properties

        /// <summary>
        /// Product must be set, and its DepartmentAttribute, ManufacturerAttribute and
        /// ItemAttribute must be non-null. Each is dereferenced without a check, and a missing one
        /// throws NullReferenceException. Unlike the header model, this one carries CompanyID and
        /// StoreID; the update fields and Active are not copied.
        /// </summary>
        public AxisBusinessService.Model.CentralizedPurchaseOrder.CentralizedPurchaseOrderDetailModel ConvertToModel()
        {
            // The distribution sum keeps only active rows: distributions of 4 and 6 (active) and 3
            // (inactive) give 10, which a caller can then set against a QtyOrdered of, say, 12. An
            // empty collection gives 0. Enumerable.Sum over int is checked, so a total past
            // int.MaxValue throws OverflowException.
            return new AxisBusinessService.Model.CentralizedPurchaseOrder.CentralizedPurchaseOrderDetailModel()
            {
                CentralizedPurchaseOrderDetailID = this.CentralizedPurchaseOrderDetailID,
                CentralizedPurchaseOrderID = this.CentralizedPurchaseOrderID,
                CompanyID = this.CompanyID,
                EstimatedCost = this.EstimatedCost,
                ItemDescription = this.Product.ProductDescription,
                Department = this.Product.DepartmentAttribute.Name,
                Manufacturer = this.Product.ManufacturerAttribute.Name,
                ManufacturerNumber = this.Product.ManufacturerReference,
                Item = this.Product.ItemAttribute.Name,
                ItemNmbr = this.Product.ItemNmbr,
                UPC = this.Product.ProductUPC,
                VendorPartNumber = this.Product.VendorPartNumber,
                ProductID = this.ProductID,
                StoreID = this.StoreID,
                CentralizedPurchaseOrderDistributionQtySum = this.CentralizedPurchaseOrderDetailDistributions
                                                            .Where(x => x.Active)
                                                            .Sum(x => x.QtyOrdered),
                QtyOrdered = this.QtyOrdered
            };
        }
    }
}
