/*
 * Represents the header of a purchase order placed centrally. It owns a set of detail lines
 * through CentralizedPurchaseOrderDetails and links to an Employee and an optional Vendor. Setters
 * store the value and raise PropertyChanged by name. ConvertToModel flattens the header into a
 * business model: it reads the vendor's name, converts the employee, and derives an item count and
 * an estimated total from the active detail lines only. Inactive lines stay in the collection but
 * drop out of both figures.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq;
using System.ComponentModel;

namespace TALLARIO.DataLayer
{
    public class CentralizedPurchaseOrder : DataLayerBase, Interfaces.IStandardFields, Interfaces.ICompanyStore
    {
        private long _CentralizedPurchaseOrderID;
        private int _CompanyID;
        private int _StoreID;
        private string _OrderNumber = string.Empty;
        /// <summary>
        /// Nullable, so an order may exist with no vendor; ConvertToModel then yields a null
        /// VendorName once the Vendor navigation property is also null.
        /// </summary>
        private int? _VendorID;
        private int _EmployeeID;
        private string _Terms = string.Empty;
        private DateTime _OrderDate;
        private string _ShipVia = string.Empty;
        /// <summary>
        /// ShipDate and SubmitDate stay null until assigned, while OrderDate is a non-nullable
        /// DateTime that defaults to DateTime.MinValue.
        /// </summary>
        private DateTime? _ShipDate;
        private DateTime? _SubmitDate;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        private string _UpdateMachineName = string.Empty;
        private bool _Active;
        /// <summary>
        /// These navigation properties are held apart from EmployeeID and VendorID; changing an ID
        /// here does not update the matching object, and changing the object does not update the
        /// ID.
        /// </summary>
        private Employee _Employee;
        private Vendor _Vendor;
        private ICollection<CentralizedPurchaseOrderDetail> _CentralizedPurchaseOrderDetails;

        public CentralizedPurchaseOrder()
        {
        }

        #region INotifyProeprtyChanged
        /// <summary>
        /// As in the other entities, new hides any same-named base member, so OnPropertyChanged
        /// raises only the handlers attached to this event.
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
        public long CentralizedPurchaseOrderID
        {
            get { return _CentralizedPurchaseOrderID; }
            set
            {
                _CentralizedPurchaseOrderID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CentralizedPurchaseOrderID"));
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

        public string OrderNumber
        {
            get { return _OrderNumber; }
            set
            {
                _OrderNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OrderNumber"));
            }
        }

        public int? VendorID
        {
            get { return _VendorID; }
            set
            {
                _VendorID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("VendorID"));
            }
        }

        public int EmployeeID
        {
            get { return _EmployeeID; }
            set
            {
                _EmployeeID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("EmployeeID"));
            }
        }

        public string Terms
        {
            get { return _Terms; }
            set
            {
                _Terms = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Terms"));
            }
        }

        public DateTime OrderDate
        {
            get { return _OrderDate; }
            set
            {
                _OrderDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("OrderDate"));
            }
        }

        public string ShipVia
        {
            get { return _ShipVia; }
            set
            {
                _ShipVia = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ShipVia"));
            }
        }

        public DateTime? ShipDate
        {
            get { return _ShipDate; }
            set
            {
                _ShipDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ShipDate"));
            }
        }

        public DateTime? SubmitDate
        {
            get { return _SubmitDate; }
            set
            {
                _SubmitDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SubmitDate"));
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

        public virtual Employee Employee
        {
            get { return _Employee; }
            set
            {
                _Employee = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Employee"));
            }
        }

        public virtual Vendor Vendor
        {
            get { return _Vendor; }
            set
            {
                _Vendor = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Vendor"));
            }
        }

        public virtual ICollection<CentralizedPurchaseOrderDetail> CentralizedPurchaseOrderDetails
        {
            get
            {
                // A missing set is replaced with an empty HashSet on read, including one cleared
                // by assigning null through the setter. Callers and ConvertToModel therefore never
                // get null, and this creation raises no PropertyChanged.
                if (_CentralizedPurchaseOrderDetails == null)
                    _CentralizedPurchaseOrderDetails = new HashSet<CentralizedPurchaseOrderDetail>();
                return _CentralizedPurchaseOrderDetails;
            }
            set
            {
                _CentralizedPurchaseOrderDetails = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CentralizedPurchaseOrderDetails"));
            }
        }
        #endregion Public Properties

        /// <summary>
        /// Builds the model from the entity's in-memory state. CompanyID, StoreID, Active and the
        /// update fields are not copied. Reading CentralizedPurchaseOrderDetails enumerates every
        /// line, which on an Entity Framework lazy-loading proxy may load the whole collection.
        /// </summary>
        public AxisBusinessService.Model.CentralizedPurchaseOrder.CentralizedPurchaseOrderModel ConvertToModel()
        {
            // ItemCount counts the active lines, and TotalEstimatedCost sums QtyOrdered times
            // EstimatedCost over the active lines, with the int quantity promoted to decimal.
            // Example: lines (active, 3, 2.50), (active, 2, 10.00) and (inactive, 5, 1.00) give
            // ItemCount 2 and a total of 7.50 + 20.00 = 27.50; with no active lines both are zero.
            // Vendor and Employee are each checked for null, so an order lacking either still
            // converts with null in the matching model field. Employee.ConvertToModel is passed
            // the same employee it is called on.
            return new AxisBusinessService.Model.CentralizedPurchaseOrder.CentralizedPurchaseOrderModel()
            {
                CentralizedPurchaseOrderID = this.CentralizedPurchaseOrderID,

                EmployeeID = this.EmployeeID,
                OrderDate = this.OrderDate,
                OrderNumber = this.OrderNumber,
                ShipDate = this.ShipDate,
                ShipVia = this.ShipVia,
                SubmitDate = this.SubmitDate,
                Terms = this.Terms,
                VendorID = this.VendorID,

                VendorName = this.Vendor == null ? null : this.Vendor.VendorName,
                Employee = this.Employee == null ? null : this.Employee.ConvertToModel(this.Employee),
                ItemCount = this.CentralizedPurchaseOrderDetails.Count(x => (x.Active)),
                TotalEstimatedCost = this.CentralizedPurchaseOrderDetails.Where(x => x.Active).Sum(x => x.QtyOrdered * x.EstimatedCost)
            };
        }
    }
}
