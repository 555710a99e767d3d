/*
 * Maps one sales order line between its Entity Framework entity and SalesOrderDetailModel, and
 * raises PropertyChanged whenever a property is set. ConvertToModel reads the loaded Product,
 * SalesOrder and SalesOrderDetailTaxes navigations to fill derived fields such as total tax,
 * manufacturer, department and the quote and transfer flags. ConvertToEntity and UpdateEntity copy
 * only the stored columns back. Every setter stores its backing field first and then calls
 * OnPropertyChanged, so handlers always read the new value. The three IsUPC properties classify
 * the line by its Product and treat a missing Product as neither serialized nor firearm.
 */
using TALLARIO.DataLayer.Interfaces;
using AxisBusinessService.Model.DataModels;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace TALLARIO.DataLayer
{
    /// <summary>
    /// Entity for a sales order line. Its navigation properties are virtual, which lets Entity
    /// Framework override them in proxies for lazy loading and change tracking.
    /// </summary>
    public class SalesOrderDetail : 
        DataLayerBase,
        INotifyPropertyChanged, 
        IStandardFields,
        ICompanyStore
    {
        /// <summary>
        /// Entity Framework and the object initializer in ConvertToEntity both need this
        /// parameterless constructor.
        /// </summary>
        public SalesOrderDetail()
        {
        }
        /// <summary>
        /// OnPropertyChanged raises this after a setter stores its value. It stays null while no
        /// handler is attached.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Builds the business model from this entity and its loaded navigations. TaxAmount is the
        /// sum over all SalesOrderDetailTaxes rows: for example, rows of 0.50 and 0.25 give 0.75.
        /// With no rows the sum is 0, because that getter creates an empty set rather than
        /// returning null. A null Product leaves the product fields null; otherwise its
        /// ManufacturerAttribute and DepartmentAttribute, and SalesOrder, must be loaded before the call.
        /// </summary>
        public SalesOrderDetailModel ConvertToModel()
        {
            // IsQuote and IsTransferOut each compare the parent SalesOrder's stored int OrderType
            // with an EnumSalesOrderType member cast to int.
            return new SalesOrderDetailModel
            {
                Id = SalesOrderDetailID,
                SalesOrderID = SalesOrderID,
                ProductID = ProductID,
                QtyOrdered = QtyOrdered,
                QtyShipped = QtyShipped,
                RegularPrice = RegularPrice,
                PriceCharged = PriceCharged,
                COGSAmount = COGSAmount,
                DiscountReason = DiscountReason,
                TaxAmount = SalesOrderDetailTaxes.Sum(x => x.TaxAmount),
                Active = Active,
                Product = Product == null ? null : Product.ConvertToModel(),
                Manufacturer = Product == null ? null : Product.ManufacturerAttribute.Name,
                Department = Product == null ? null : Product.DepartmentAttribute.Name,
                Item = Product == null ? null : Product.ItemNmbr,
                IsQuote = (SalesOrder.OrderType == (int)AxisBusinessService.Model.Enums.SalesOrderEnums.EnumSalesOrderType.Quote),
                IsTransferOut = (SalesOrder.OrderType == (int)AxisBusinessService.Model.Enums.SalesOrderEnums.EnumSalesOrderType.TransferOut)              
            };
        }

        /// <summary>
        /// Creates a new entity that belongs to no context, filled from the model's stored columns
        /// only. CompanyID, StoreID, the update audit fields, DiscountDetailID and all navigations
        /// keep their defaults. Derived model fields such as TaxAmount, IsQuote and Product are not
        /// read.
        /// </summary>
        public static SalesOrderDetail ConvertToEntity(SalesOrderDetailModel model)
        {
            return new SalesOrderDetail
            {
                SalesOrderDetailID = model.Id,
                SalesOrderID = model.SalesOrderID,
                ProductID = model.ProductID,
                QtyOrdered = model.QtyOrdered,
                QtyShipped = model.QtyShipped,
                RegularPrice = model.RegularPrice,
                PriceCharged = model.PriceCharged,
                COGSAmount = model.COGSAmount,
                DiscountReason = model.DiscountReason,
                Active = model.Active
            };
        }

        /// <summary>
        /// Copies the model's editable columns onto this existing entity, raising PropertyChanged
        /// once per assignment. SalesOrderDetailID is left as it is, so the entity keeps its key.
        /// CompanyID, StoreID, the audit fields, DiscountDetailID and the navigations are also not
        /// touched.
        /// </summary>
        public void UpdateEntity(SalesOrderDetailModel newSod)
        {
            SalesOrderID = newSod.SalesOrderID;
            ProductID = newSod.ProductID;
            QtyOrdered = newSod.QtyOrdered;
            QtyShipped = newSod.QtyShipped;
            RegularPrice = newSod.RegularPrice;
            PriceCharged = newSod.PriceCharged;
            COGSAmount = newSod.COGSAmount;
            DiscountReason = newSod.DiscountReason;
            Active = newSod.Active;
        }

        /// <summary>
        /// Invokes PropertyChanged only when a handler is attached, because invoking a null event
        /// delegate would throw NullReferenceException.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }
        /// <summary>
        /// True only when a Product is present, is flagged serial non-firearm and is not a firearm.
        /// The IsFirearm test keeps this false when both flags are set, so a line never counts as
        /// both kinds.
        /// </summary>
        public bool IsUPCSerialNonFireArm
        {
            get
            {
                return Product != null && !Product.IsFirearm && Product.IsSerialNonFireArm;
            }
        }

        /// <summary>
        /// Combines the two mutually exclusive classifications. A null Product makes both of them
        /// false, so this is false as well.
        /// </summary>
        public bool IsUPCSerialItem
        {
            get
            {
                return IsUPCFirearm || IsUPCSerialNonFireArm;
            }
        }


        /// <summary>
        /// Firearm test on the line's Product that returns false instead of throwing when Product
        /// is null.
        /// </summary>
        public bool IsUPCFirearm
        {
            get
            {
                return Product != null && Product.IsFirearm;
            }
        }

        /// <summary>
        /// These strings start empty rather than null, so reading them on a new instance returns
        /// blank text until a value is assigned.
        /// </summary>
        private string _DiscountReason = String.Empty;
        private string _UpdateMachineName = String.Empty;

        private long _SalesOrderDetailID;
        private int _CompanyID;
        private int _StoreID;
        private long _SalesOrderID;
        /// <summary>
        /// Nullable, so a line can be stored without a product reference.
        /// </summary>
        private Nullable<long> _ProductID;
        private int _QtyOrdered;
        private int _QtyShipped;
        private decimal _RegularPrice;
        private decimal _PriceCharged;
        private decimal _COGSAmount;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        private bool _Active;
        private Nullable<int> _DiscountDetailID;
        private Product _Product;
        private SalesOrder _SalesOrder;
        /// <summary>
        /// The collection fields start null. Their getters create empty HashSets on first read.
        /// </summary>
        private ICollection<SalesOrderDetailSerial> _SalesOrderDetailSerials;
        private ICollection<SalesOrderDetailTax> _SalesOrderDetailTaxes;
        private ICollection<ProductKitDetail> _ProductKitDetails;
        private DiscountDetail _DiscountDetail;

        public long SalesOrderDetailID
        {
            get
            {
                return _SalesOrderDetailID;
            }
            // Every setter in this class stores the value and then notifies with the property name
            // as a literal string. Renaming a property therefore also means changing that string.
            // The notification fires even when the new value equals the old one.
            set
            {
                _SalesOrderDetailID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SalesOrderDetailID"));
            }
        }

        public int CompanyID
        {
            get
            {
                return _CompanyID;
            }
            set
            {
                _CompanyID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CompanyID"));
            }
        }

        public int StoreID
        {
            get
            {
                return _StoreID;
            }
            set
            {
                _StoreID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StoreID"));
            }
        }


        public long SalesOrderID
        {
            get
            {
                return _SalesOrderID;
            }
            set
            {
                _SalesOrderID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SalesOrderID"));
            }
        }


        public Nullable<long> ProductID
        {
            get
            {
                return _ProductID;
            }
            set
            {
                _ProductID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProductID"));
            }
        }


        public int QtyOrdered
        {
            get
            {
                return _QtyOrdered;
            }
            set
            {
                _QtyOrdered = value;
                OnPropertyChanged(new PropertyChangedEventArgs("QtyOrdered"));
            }
        }


        public int QtyShipped
        {
            get
            {
                return _QtyShipped;
            }
            set
            {
                _QtyShipped = value;
                OnPropertyChanged(new PropertyChangedEventArgs("QtyShipped"));
            }
        }


        public decimal RegularPrice
        {
            get
            {
                return _RegularPrice;
            }
            set
            {
                _RegularPrice = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RegularPrice"));
            }
        }


        public decimal PriceCharged
        {
            get
            {
                return _PriceCharged;
            }
            set
            {
                _PriceCharged = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PriceCharged"));
            }
        }


        public decimal COGSAmount
        {
            get
            {
                return _COGSAmount;
            }
            set
            {
                _COGSAmount = value;
                OnPropertyChanged(new PropertyChangedEventArgs("COGSAmount"));
            }
        }


        public string DiscountReason
        {
            get
            {

                return _DiscountReason;
            }
            set
            {

                _DiscountReason = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DiscountReason"));
            }
        }


        public int UpdateUserID
        {
            get
            {
                return _UpdateUserID;
            }
            set
            {
                _UpdateUserID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID"));
            }
        }


        public DateTime UpdateDateTime
        {
            get
            {
                return _UpdateDateTime;
            }
            set
            {
                _UpdateDateTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime"));
            }
        }


        public string UpdateMachineName
        {
            get
            {
                return _UpdateMachineName;
            }
            set
            {
                _UpdateMachineName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName"));
            }
        }


        public bool Active
        {
            get
            {
                return _Active;
            }
            set
            {
                _Active = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Active"));
            }
        }


        public Nullable<int> DiscountDetailID
        {
            get
            {
                return _DiscountDetailID;
            }
            set
            {
                _DiscountDetailID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DiscountDetailID"));
            }
        }

        /// <summary>
        /// Unlike the other properties, assigning IsDirty raises no PropertyChanged.
        /// </summary>
        public bool IsDirty { get; set; }


        /// <summary>
        /// ConvertToModel and the IsUPC properties read this navigation. Both tolerate it being
        /// null.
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
                OnPropertyChanged(new PropertyChangedEventArgs("Product"));
            }
        }


        /// <summary>
        /// ConvertToModel reads OrderType from this navigation to set IsQuote and IsTransferOut.
        /// </summary>
        public virtual SalesOrder SalesOrder
        {
            get
            {
                return _SalesOrder;
            }
            set
            {
                _SalesOrder = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SalesOrder"));
            }
        }


        /// <summary>
        /// The getter creates an empty HashSet on first read, so callers can enumerate or add to it
        /// without a null check. That lazy creation raises no PropertyChanged; only replacing the
        /// collection through the setter does.
        /// </summary>
        public virtual ICollection<SalesOrderDetailSerial> SalesOrderDetailSerials
        {
            get
            {
                if (_SalesOrderDetailSerials == null)
                {
                    _SalesOrderDetailSerials = new HashSet<SalesOrderDetailSerial>();
                }
                return _SalesOrderDetailSerials;
            }
            set
            {
                _SalesOrderDetailSerials = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SalesOrderDetailSerials"));
            }
        }


        /// <summary>
        /// ConvertToModel sums TaxAmount over this set, which is created empty on first read like
        /// the other collections.
        /// </summary>
        public virtual ICollection<SalesOrderDetailTax> SalesOrderDetailTaxes
        {
            get
            {
                if (_SalesOrderDetailTaxes == null)
                {
                    _SalesOrderDetailTaxes = new HashSet<SalesOrderDetailTax>();
                }
                return _SalesOrderDetailTaxes;
            }
            set
            {
                _SalesOrderDetailTaxes = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SalesOrderDetailTaxes"));
            }
        }

        /// <summary>
        /// Created lazily like the other collections. Neither conversion method reads it.
        /// </summary>
        public virtual ICollection<ProductKitDetail> ProductKitDetails
        {
            get
            {
                if (_ProductKitDetails == null)
                {
                    _ProductKitDetails = new HashSet<ProductKitDetail>();
                }
                return _ProductKitDetails;
            }
            set
            {
                _ProductKitDetails = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProductKitDetails"));
            }
        }
        
        /// <summary>
        /// Navigation that goes with DiscountDetailID. Neither conversion method copies either of
        /// them.
        /// </summary>
        public virtual DiscountDetail DiscountDetail
        {
            get
            {
                return _DiscountDetail;
            }
            set
            {
                _DiscountDetail = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DiscountDetail"));
            }
        }
    }
}
