/*
 * Represents a quantity of goods received against one purchase order detail line, together with
 * scan and display state used while receiving. The stored columns (keys, quantity, date, costs,
 * flags) raise PropertyChanged on every set. The first region's scan and display fields are set by
 * callers; only UnitUPC, ManufacturerNbr and CustomerName take part in mapping. ConvertToModel and
 * ConvertToEntity translate between this entity and ReceivedItemModel, while UpdateEntity copies a
 * subset of a model's values onto an existing entity. ReceivedSerialItems and PurchaseOrderDetail
 * link the row to its serial entries and its order line.
 */
using System.ComponentModel.DataAnnotations;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;
using TALLARIO.DataLayer.Interfaces;
using TALLARIO.DataLayer.Validation;
using AxisBusinessService.Model.DataModels;
using System.Data;
using Axis.Shared.Common;
using Axis.Shared.Common.Logging;

namespace TALLARIO.DataLayer
{
    public class ReceivedItem : DataLayerBase,INotifyPropertyChanged, IStandardFields, ICompanyStore
    {
        #region Parameterized Attributes
        /// <summary>
        /// Stored as a byte, with members numbered 0 to 9 in declaration order. Null is therefore
        /// 6, not 0, and an unset scannedUPCStatus defaults to IsUnitUPCAndExistsInPOD. Inserting
        /// or reordering members changes the numbers of the later ones.
        /// </summary>
        public enum UPCStatus : byte
        {
            [Description("Unit Upc and its exists in POD")]
            IsUnitUPCAndExistsInPOD,
            [Description("Case Upc and its Unit Upc exists in POD")]
            IsCaseUPCAndItsUnitUPCExistsInPOD,
            [Description("Case Upc whose Invalid Unity Upc does not exist in POD")]
            IsCaseUPCWhoseInvalidUnitUPCDoesNotExistInPOD,
            [Description("Case Upc whose Valid Unity Upc does not exist in POD")]
            IsCaseUPCWhoseValidUnitUPCDoesNotExistInPOD,
            [Description("Valid Unit Upc that does not exist in POD")]
            IsValidUnitUPCThatDoesNotExistInPOD,
            [Description("Invalid Unity Upc does not exist in POD")]
            IsInvalidUnitUPCDoesNotExistInPOD,
            /// <summary>
            /// This is the only member without a Description attribute.
            /// </summary>
            Null,
            [Description("Case Upc whose Valid Case Upc does not exist in POD")]
            IsCaseUPCWhoseValidCaseUPCDoesNotExistInPOD,
            [Description("Case Upc And its  Case Upc exists in POD")]
            IsCaseUPCAndItsCaseUPCExistsInPOD,
            [Description("Case Upc whose Invalid Case Upc does not exist in POD")]
            IsCaseUPCWhoseInValidCaseUPCDoesNotExistInPOD
        }
        #endregion
        #region User Defined Properties

        private string _DescriptionDisplay;
        private int? _TotalQtyReceivedDisplay;
        private bool _shouldPrintLabel;
       
        //not passed with model
        public UPCStatus scannedUPCStatus{ get; set; }
        public int PrevQtyReceived { get; set; }
        /// <summary>
        /// Gives the units added since PrevQtyReceived was recorded; for example, QtyReceived 12
        /// with PrevQtyReceived 5 gives 7. The result is negative if the quantity was lowered, and
        /// it equals QtyReceived while PrevQtyReceived is still 0.
        /// </summary>
        public int QtyReceivedInThisRound
        {
            get
            {
                return this.QtyReceived - this.PrevQtyReceived;
            }
        }
        public string UPCDisplay { get; set; }
        public String DescriptionDisplay
        {
            get { return _DescriptionDisplay; }
            set
            {
                _DescriptionDisplay = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DescriptionDisplay"));
            }
        }
        public int? QtyOrderedDisplay { get; set; }
        public int? TotalQtyReceivedDisplay
        {
            
            get { return _TotalQtyReceivedDisplay; }
            set
            {
                _TotalQtyReceivedDisplay = value;
                OnPropertyChanged(new PropertyChangedEventArgs("TotalQtyReceivedDisplay"));
            }
        }
        public Byte RIGroup { get; set; }
        /// <summary>
        /// Lines for serialized UPC items always lock the quantity. Otherwise it locks once the
        /// receipt date is before today, comparing dates only, so a receipt at 23:59 yesterday is
        /// locked and one at 00:01 today is not.
        /// </summary>
        public bool IsQtyReceivedReadOnly
        {
            get
            {
                if (this.PurchaseOrderDetail != null && this.PurchaseOrderDetail.IsUPCSerialItem)
                return true;

                // Reached only when the line is not a serial item; a line with no ReceivedDate
                // is treated as not yet locked.
                return ReceivedDate.HasValue && (ReceivedDate.Value.Date < DateTime.Now.Date);
            }
        }
       
        public string UnitUPC{ get; set; }
        public int QtyReceivedInThisScan{ get; set; }
        public bool HasUserScannedUPC { get; set; }
        public string ScannedUPC { get; set; }
        public CaseQuantity CQ { get; set; }
        public int QtyToPrint { get; set; }

        /// <summary>
        /// Raises its change through NotifyPropertyChanged rather than OnPropertyChanged; both
        /// invoke the same PropertyChanged event.
        /// </summary>
        public bool ShouldPrintLabel
        {
            get { return _shouldPrintLabel; }
            set {
                _shouldPrintLabel = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs("ShouldPrintLabel"));
            }
        }
        /// <summary>
        /// Treats any ID of 0 or below as not yet stored, and 0 is the value of a freshly
        /// constructed item.
        /// </summary>
        public bool NewReceivedItem {
            get {
                return ReceivedItemID <= 0;
            } 
        }
        public string ManufacturerNbr { get; set; }
        public string CustomerName { get; set; }
        public decimal? PreviousReceivedCost { get; set; }
        #endregion
  
        #region Mapping Methods
        /// <summary>
        /// Builds a new model from the stored fields. A null Price becomes 0m, the model's Upc
        /// comes from UnitUPC, and only active serial items are converted, so inactive ones are
        /// absent from the model.
        /// </summary>
        public ReceivedItemModel ConvertToModel()
        {
            var ri = new ReceivedItemModel();
            ri.Id = ReceivedItemID;
            ri.PurchaseOrderDetailId = PurchaseOrderDetailID;
            ri.QtyReceived = QtyReceived;
            ri.ReceivedDate = ReceivedDate;
            ri.ReceivedBy = ReceivedBy;
            ri.Active = Active;
            ri.ReceivedCost = ReceivedCost;
            ri.PreviousReceivedCost = ReceivedCost;
            ri.Price = this.Price ?? 0m;
            ri.Upc = UnitUPC;
            // ReceivedSerialItems never returns null, so an item with no serial entries yields an
            // empty list.
            ri.ReceivedSerialItems =
                this.ReceivedSerialItems.Where(rsi => rsi.Active).Select(rsi => rsi.ConvertToModel()).ToList();
            return ri;
        }

        /// <summary>
        /// Creates a detached entity from a model. ReceivedBy and UnitUPC stay null, the serial
        /// items are an empty set on first read, and CompanyID, StoreID and the audit fields keep
        /// their defaults. The initializer's setters raise PropertyChanged before any handler can
        /// be attached.
        /// </summary>
        public static ReceivedItem ConvertToEntity(ReceivedItemModel model)
        {
            return new ReceivedItem()
            {
                ReceivedItemID = model.Id,
                PurchaseOrderDetailID = model.PurchaseOrderDetailId,
                QtyReceived = model.QtyReceived,
                ReceivedDate = model.ReceivedDate,
                Active = model.Active,
                ReceivedCost = model.ReceivedCost,
                Price = model.Price,
                ManufacturerNbr = model.ManufacturerNumber,
                CustomerName = model.CustomerName
            };
        }
        #region Update Entity
        /// <summary>
        /// Overwrites only the order-detail link, quantity, date, active flag and received cost.
        /// The ID, Price, ReceivedBy and the company, store and audit fields keep their current
        /// values. Each assignment raises PropertyChanged even when the value is unchanged.
        /// </summary>
        public void UpdateEntity(ReceivedItemModel newRi)
        {
            PurchaseOrderDetailID = newRi.PurchaseOrderDetailId;
            QtyReceived = newRi.QtyReceived;
            ReceivedDate = newRi.ReceivedDate;
            Active = newRi.Active;
            ReceivedCost = newRi.ReceivedCost;
        }
        #endregion
        #endregion

        #region Attributes

        private long _ReceivedItemID;

        private int _CompanyID;

        private int _StoreID;

        private long _PurchaseOrderDetailID;

        private int _QtyReceived;

        private DateTime? _ReceivedDate;

        private int? _ReceivedBy;

        private int _UpdateUserID;

        private DateTime _UpdateDateTime;

        private bool _Active;

        private string _UpdateMachineName = string.Empty;

        private bool _IsCLXSent;

        private decimal? _ReceivedCost;

        private decimal? _Price;

        private bool _IsCentralized;

        private ICollection<ReceivedSerialItem> _ReceivedSerialItems;

        private PurchaseOrderDetail _PurchaseOrderDetail;

        #endregion

        #region Constructor

        /// <summary>
        /// ReceivedItem constructor
        /// </summary>
        public ReceivedItem()
        {
        }

        #endregion Constructor

        #region Property
        // This event is triggered when a property is changed.
        public event PropertyChangedEventHandler PropertyChanged;

       
        // This method raises the PropertyChanged event
        public void NotifyPropertyChanged(PropertyChangedEventArgs e)
        {
            // This method is public, unlike OnPropertyChanged, so code outside the class can raise
            // PropertyChanged for any property name. Both methods check for subscribers before
            // invoking.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }

        }

        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }
        public long ReceivedItemID
        {
            get { return _ReceivedItemID; }
            set
            {
                _ReceivedItemID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ReceivedItemID"));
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
        public long PurchaseOrderDetailID
        {
            get { return _PurchaseOrderDetailID; }
            set
            {
                _PurchaseOrderDetailID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PurchaseOrderDetailID"));
            }
        }
        public int QtyReceived
        {
            get { return _QtyReceived; }
            set
            {
                _QtyReceived = value;
                OnPropertyChanged(new PropertyChangedEventArgs("QtyReceived"));
            }
        }
        public DateTime? ReceivedDate
        {
            get { return _ReceivedDate; }
            set
            {
                _ReceivedDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ReceivedDate"));
            }
        }
        public int? ReceivedBy
        {
            get { return _ReceivedBy; }
            set
            {
                _ReceivedBy = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ReceivedBy"));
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
        public bool IsCLXSent
        {
            get { return _IsCLXSent; }
            set
            {
                _IsCLXSent = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsCLXSent"));
            }
        }
        public decimal? ReceivedCost
        {
            get { return _ReceivedCost; }
            set
            {
                _ReceivedCost = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ReceivedCost"));
            }
        }
        public decimal? Price
        {
            get { return _Price; }
            set
            {
                _Price = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Price"));
            }
        }
        public bool IsCentralized
        {
            get { return _IsCentralized; }
            set
            {
                _IsCentralized = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsCentralized"));
            }
        }
        #endregion Property
        #region Association Properties
        /// <summary>
        /// An empty set is created on first read when nothing was assigned, so ConvertToModel and
        /// other callers can enumerate it without a null check. This lazy creation does not raise
        /// PropertyChanged.
        /// </summary>
        public virtual ICollection<ReceivedSerialItem> ReceivedSerialItems
        {
            get
            {
                if (_ReceivedSerialItems == null)
                {
                    _ReceivedSerialItems = new HashSet<ReceivedSerialItem>();
                }
                return _ReceivedSerialItems;
            }
            set
            {
                _ReceivedSerialItems = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ReceivedSerialItems"));
            }
        }

        /// <summary>
        /// May be null; IsQtyReceivedReadOnly checks for that before reading IsUPCSerialItem.
        /// </summary>
        public virtual PurchaseOrderDetail PurchaseOrderDetail
        {
            get { return _PurchaseOrderDetail; }
            set
            {
                _PurchaseOrderDetail = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PurchaseOrderDetail"));
            }
        }
    }
    #endregion Association Properties
}
