/*
 * Bindable header of a centralized purchase order for editing and grid display, validated through
 * IDataErrorInfo. The setters of the editable fields (vendor, order number, item count, terms,
 * employee, ship via and ship date) raise change notifications and set IsDirty, which this class
 * never clears; the other properties are plain. Per-column checks live in the indexer, Error
 * collects the indexer's messages for every property that TypeDescriptor reports, and IsValid is
 * true exactly when that collected text is empty.
 */
using AxisBusinessService.Model.DataModels;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using Prism.Mvvm;
using System.Linq.Expressions;
using Axis.Shared.Common.Helpers;

namespace AxisBusinessService.Model.CentralizedPurchaseOrder
{
    public class CentralizedPurchaseOrderModel : BindableBase, IDataErrorInfo
    {
        public List<String[]> RequiredProperties;
        public CentralizedPurchaseOrderModel() { }
        
        [Display(AutoGenerateField = false)]
        public long CentralizedPurchaseOrderID { get; set; }

        [Display(Name = "Company ID", AutoGenerateField = false)]
        public int CompanyID { get; set; }

        [Display(Name = "Store ID", AutoGenerateField = false)]
        public int StoreID { get; set; }

        private int? _vendorID;
        [Display(AutoGenerateField = false)]
        public int? VendorID
        {
            get { return _vendorID; }
            // There is no old-versus-new comparison, so assigning the same vendor still marks the
            // order dirty and raises events. VendorName is notified as well, but it is a plain
            // property that this setter does not change.
            set { _vendorID = value; OnPropertyChanged(() => VendorID); OnPropertyChanged(() => VendorName); IsDirty = true; }
        }


        [Display(Name = "Vendor", Description = "Vendor Name")]
        public string VendorName { get; set; }

        [Display(AutoGenerateField = false)]
        public bool IsDirty { get; set; }

        /// <summary>
        /// This text is set from outside and returned verbatim for the OrderNumber column, so any
        /// non-blank value makes the model invalid until it is cleared.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public string OrderNumberError { get; set; }

        private string _orderNumber;
        [Display(Name = "PO #", Description = "Purchase Order Number")]
        public string OrderNumber
        {
            get { return _orderNumber; }
            set { _orderNumber = value; OnPropertyChanged(() => OrderNumber); IsDirty = true; }
        }

        [Display(Name = "PO Date", Description = "Purchase Order Date")]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public DateTime OrderDate { get; set; }

        private int _itemCount;
        [Display(AutoGenerateField = false)]
        public int ItemCount
        {
            get { return _itemCount; }
            set { _itemCount = value; OnPropertyChanged(() => ItemCount); IsDirty = true; }
        }

        [Display(Name = "Total Estimated Cost", Description = "Total Estimated Cost of Products Ordered")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        public decimal TotalEstimatedCost { get; set; }

        private string _terms;
        [Display(Name = "Terms", Description = "Purchase Order Terms")]
        public string Terms
        {
            get { return _terms; }
            set { _terms = value; OnPropertyChanged(() => Terms); IsDirty = true; }
        }

        private long _employeeId;
        [Display(AutoGenerateField = false)]
        public long EmployeeID
        {
            get { return _employeeId; }
            // Employee and EmployeeName are re-announced, but Employee itself is not reassigned
            // here; the displayed name changes only when the caller also sets Employee.
            set { _employeeId = value; OnPropertyChanged(() => EmployeeID); OnPropertyChanged(() => Employee); OnPropertyChanged(() => EmployeeName); IsDirty = true; }
        }

        [Display(Name = "Employee", Description = "Employee Name")]
        public string EmployeeName
        {
            // The null-conditional access keeps a missing Employee from throwing; both name parts
            // are then passed as null. With LastName "Smith" and FirstName "Ann" the parts are
            // joined last-name first with ", ".
            get { return StringHelper.JoinNonEmptyStrings(", ", new[] { Employee?.LastName, Employee?.FirstName }); }
        }

        [Display(AutoGenerateField = false)]
        public EmployeeModel Employee { get; set; }

        private String _shipVia;
        [Display(Name = "Ship Via", Description = "Ship Via")]
        public String ShipVia
        {
            get { return _shipVia; }
            set { _shipVia = value; OnPropertyChanged(() => ShipVia);IsDirty = true; }
        }
     
        private DateTime? _shipDate;
        [Display(Name = "Ship Date", Description = "Date the Shipment Is Schedulded to Ship")]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public DateTime? ShipDate
        {
            get { return _shipDate; }
            set { _shipDate = value; OnPropertyChanged(() => ShipDate);  IsDirty = true; }
        }

        [Display(AutoGenerateField = false)]
        public DateTime? SubmitDate { get; set; }

        #region IDataErrorInfo Members

        [Display(AutoGenerateField = false)]
        public virtual bool IsValid
        {
            get
            {
                // Valid means the combined error text from Error is null or empty.
                return string.IsNullOrEmpty(this.Error);
            }
        }

        public string this[string columnName]
        {
            get
            {
                // Column names are compared as exact, case-sensitive strings. An OrderNumber error
                // comes only from OrderNumberError; VendorName fails only when it is null, so an
                // empty string passes.
                if (columnName == "OrderNumber")
                {
                    return this.OrderNumberError;
                }
                else if (columnName == "VendorName" && this.VendorName == null)
                {
                    return "Vendor is required";
                }
                else
                {
                    return null;
                }
            }
        }

        [Display(AutoGenerateField = false)]
        public virtual string Error
        {
            get
            {
                // TypeDescriptor lists the public properties, Error and IsValid among them. The
                // indexer looks only at the name it is given and never reads those properties, so
                // the scan cannot recurse. With OrderNumberError "Duplicate" and no vendor, the
                // result holds both messages, joined by a comma with no space.
                var errors = TypeDescriptor.GetProperties(this)
                   .Cast<PropertyDescriptor>()
                   .Select(prop => this[prop.Name])
                   .Where(err => !string.IsNullOrWhiteSpace(err));

                return string.Join(",", errors);
            }
        }

        #endregion
    }
}
