/*
 * Describes one line on a work order: the product or labour, its regular price and the price
 * charged (Cost), cost of goods, quantity, the employee who did the work, when it was completed,
 * an optional discount and its taxes. Every setter stores its value and raises PropertyChanged
 * with the property's name, and the tax and kit collections are created empty on first read. A
 * line counts as completed once it has a CompletionDate.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
    /// <summary>
    /// Each setter raises PropertyChanged unconditionally, even for an unchanged value; derived
    /// members such as IsCompleted raise no event of their own.
    /// </summary>
    public class WorkOrderDetail : DataLayerBase, INotifyPropertyChanged, IStandardFields, ICompanyStore
    {
        #region EntityFramework Code First Fields

        /// <summary>
        /// Stays 0 until a key is assigned.
        /// </summary>
        private long _WorkOrderDetailID;
        private int _CompanyID;
        private int _StoreID;
        /// <summary>
        /// Key of the parent order; it pairs with the WorkOrder reference below, and neither setter
        /// updates the other.
        /// </summary>
        private long _WorkOrderID;
        private long _ProductID;
        private int _EmployeeID;
        private string _Description = string.Empty;
        /// <summary>
        /// Kept alongside Cost so the undiscounted price stays on record; nothing here computes
        /// either from the other, so a line with no discount simply holds equal values in both.
        /// </summary>
        private decimal _RegularPrice;
        /// <summary>
        /// The price charged per unit after any discount; the line's extension is Cost times
        /// Quantity.
        /// </summary>
        private decimal _Cost;
        /// <summary>
        /// Stored independently of Cost and RegularPrice; no member here derives or checks it.
        /// </summary>
        private decimal _COGSAmount;
        /// <summary>
        /// Plain int with no range check here, so zero or negative quantities are stored as given.
        /// </summary>
        private int _Quantity;
        /// <summary>
        /// Sole source of IsCompleted: null means open, any value means completed.
        /// </summary>
        private DateTime? _CompletionDate;
        /// <summary>
        /// Nullable key paired with the DiscountDetail reference; DiscountReason is a separate text
        /// field that is not cleared when this becomes null.
        /// </summary>
        private int? _DiscountDetailID;
        private string _DiscountReason = string.Empty;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        private string _UpdateMachineName = string.Empty;
        /// <summary>
        /// WorkOrder.TaxAmount adds taxes only from lines whose flag is true, so clearing it drops
        /// this line's taxes from the order total on the next read.
        /// </summary>
        private bool _Active;
        private WorkOrder _WorkOrder;
        private Product _Product;
        private Employee _Employee;
        private DiscountDetail _DiscountDetail;
        /// <summary>
        /// Rows summed by WorkOrder.TaxAmount; an empty set contributes 0.
        /// </summary>
        private ICollection<WorkOrderDetailTax> _WorkOrderDetailTaxes;
        private ICollection<ProductKitDetail> _ProductKitDetails;

        #endregion

        /// <summary>
        /// Collections are left null here; their getters create them on first read.
        /// </summary>
        public WorkOrderDetail() { }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when at least one handler is attached.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        #region EntityFramework Code First Properties

        public long WorkOrderDetailID
        {
            get { return _WorkOrderDetailID; }
            set { _WorkOrderDetailID = value; OnPropertyChanged(new PropertyChangedEventArgs("WorkOrderDetailID")); }
        }
        public int CompanyID
        {
            get { return _CompanyID; }
            set { _CompanyID = value; OnPropertyChanged(new PropertyChangedEventArgs("CompanyID")); }
        }
        public int StoreID
        {
            get { return _StoreID; }
            set { _StoreID = value; OnPropertyChanged(new PropertyChangedEventArgs("StoreID")); }
        }
        public long WorkOrderID
        {
            get { return _WorkOrderID; }
            set { _WorkOrderID = value; OnPropertyChanged(new PropertyChangedEventArgs("WorkOrderID")); }
        }
        public long ProductID
        {
            get { return _ProductID; }
            set { _ProductID = value; OnPropertyChanged(new PropertyChangedEventArgs("ProductID")); }
        }
        public int EmployeeID
        {
            get { return _EmployeeID; }
            set { _EmployeeID = value; OnPropertyChanged(new PropertyChangedEventArgs("EmployeeID")); }
        }
        public string Description
        {
            get { return _Description; }
            set { _Description = value; OnPropertyChanged(new PropertyChangedEventArgs("Description")); }
        }
        public decimal RegularPrice
        {
            get { return _RegularPrice; }
            set { _RegularPrice = value; OnPropertyChanged(new PropertyChangedEventArgs("RegularPrice")); }
        }
        /// <summary>
        /// Per the field note, Quantity 3 at a Cost of 40.00 gives an extension of 120.00, whatever
        /// RegularPrice holds.
        /// </summary>
        public decimal Cost
        {
            get { return _Cost; }
            set { _Cost = value; OnPropertyChanged(new PropertyChangedEventArgs("Cost")); }
        }
        public decimal COGSAmount
        {
            get { return _COGSAmount; }
            set { _COGSAmount = value; OnPropertyChanged(new PropertyChangedEventArgs("COGSAmount")); }
        }
        public int Quantity
        {
            get { return _Quantity; }
            set { _Quantity = value; OnPropertyChanged(new PropertyChangedEventArgs("Quantity")); }
        }
        /// <summary>
        /// Changing this also changes IsCompleted, but only a "CompletionDate" event is raised, so
        /// a binding to IsCompleted must re-read it when this one fires.
        /// </summary>
        public DateTime? CompletionDate
        {
            get { return _CompletionDate; }
            set { _CompletionDate = value; OnPropertyChanged(new PropertyChangedEventArgs("CompletionDate")); }
        }
        public int? DiscountDetailID
        {
            get { return _DiscountDetailID; }
            set { _DiscountDetailID = value; OnPropertyChanged(new PropertyChangedEventArgs("DiscountDetailID")); }
        }
        public string DiscountReason
        {
            get { return _DiscountReason; }
            set { _DiscountReason = value; OnPropertyChanged(new PropertyChangedEventArgs("DiscountReason")); }
        }
        public int UpdateUserID
        {
            get { return _UpdateUserID; }
            set { _UpdateUserID = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID")); }
        }
        public DateTime UpdateDateTime
        {
            get { return _UpdateDateTime; }
            set { _UpdateDateTime = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime")); }
        }
        public string UpdateMachineName
        {
            get { return _UpdateMachineName; }
            set { _UpdateMachineName = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName")); }
        }
        public bool Active
        {
            get { return _Active; }
            set { _Active = value; OnPropertyChanged(new PropertyChangedEventArgs("Active")); }
        }
        public virtual WorkOrder WorkOrder
        {
            get { return _WorkOrder; }
            set { _WorkOrder = value; OnPropertyChanged(new PropertyChangedEventArgs("WorkOrder")); }
        }
        public virtual Product Product
        {
            get { return _Product; }
            set { _Product = value; OnPropertyChanged(new PropertyChangedEventArgs("Product")); }
        }
        public virtual Employee Employee
        {
            get { return _Employee; }
            set { _Employee = value; OnPropertyChanged(new PropertyChangedEventArgs("Employee")); }
        }
        public virtual DiscountDetail DiscountDetail
        {
            get { return _DiscountDetail; }
            set { _DiscountDetail = value; OnPropertyChanged(new PropertyChangedEventArgs("DiscountDetail")); }
        }
        /// <summary>
        /// A read never returns null; a stored null is replaced with a new empty set on the next
        /// read, without raising PropertyChanged.
        /// </summary>
        public virtual ICollection<WorkOrderDetailTax> WorkOrderDetailTaxes
        {
            get
            {
                if (_WorkOrderDetailTaxes == null)
                {
                    _WorkOrderDetailTaxes = new HashSet<WorkOrderDetailTax>();
                }
                return _WorkOrderDetailTaxes;
            }
            set { _WorkOrderDetailTaxes = value; OnPropertyChanged(new PropertyChangedEventArgs("WorkOrderDetailTaxes")); }
        }
        /// <summary>
        /// Same lazy creation as WorkOrderDetailTaxes.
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
            set { _ProductKitDetails = value; OnPropertyChanged(new PropertyChangedEventArgs("ProductKitDetails")); }
        }

        #endregion

        /// <summary>
        /// Read-only view of CompletionDate: setting or clearing that date is what completes or
        /// reopens the line.
        /// </summary>
        public bool IsCompleted
        {
            // Any date counts, including DateTime.MinValue; only null means not completed.
            get { return CompletionDate.HasValue; }
        }
    }
}
