/*
 * Bindable model for one centralized purchase order keyed by a long id. Most editable properties
 * share one setter pattern: when the new value differs, they store it, call OnPropertyChanged and
 * set the public IsDirty field, so assigning an equal value changes nothing. Display-only
 * properties (StoreName, DisplayOrderDate, OrderStatusDescription, EmployeeName,
 * TransferAgentVisible) are computed from other members and have no setter or notification of
 * their own. Properties marked AutoGenerateField = false are kept out of generated columns.
 * Validation goes through the indexer, which puts base errors ahead of an externally assigned
 * purchase order number error.
 */
using AxisBusinessService.Model.Enums;
using Axis.Shared.Common.Helpers;
using System;
using System.ComponentModel.DataAnnotations;

namespace UIModels.CentralizedPurchaseOrder {
	public class CentralizedPurchaseOrderUIModel : BaseUIModel<long> {
		[Display(Name = "Centralized Purchase Order ID", AutoGenerateField = false)]
		public long CentralizedPurchaseOrderID { get; set; }

		[Display(Name = "Company ID", AutoGenerateField = false)]
		public int CompanyID { get; set; }

		[Display(Name = "Store ID", AutoGenerateField = false)]
		public int StoreID { get; set; }

		/// <summary>
		/// Has no backing field and returns the TransferAgent value, so a change to TransferAgent
		/// calls OnPropertyChanged only for TransferAgent.
		/// </summary>
		[Display(Name = "Store Name", Description = "Store Name")]
		public string StoreName {
			get {
				return this.TransferAgent;
			}
		}

		private string _TransferAgent;
		[Display(Name = "Vendor", Description = "Vendor Name")]
		public string TransferAgent {
			get { return this._TransferAgent; }
			set {
				if (value != this._TransferAgent) {
					this._TransferAgent = value;
					this.OnPropertyChanged(() => TransferAgent);
					this.IsDirty = true;
				}
			}
		}

		private string _centralPurchaseOrderNumber;
		[Display(Name = "PO #", Description = "Purchase Order Number")]
		public string CentralPurchaseOrderNumber {
			get { return this._centralPurchaseOrderNumber; }
			// The comparison uses the raw value against the stored trimmed value, so setting " PO1
			// " while "PO1" is stored still counts as a change: it stores "PO1" again, notifies
			// and sets IsDirty.
			set {
				if (value != this._centralPurchaseOrderNumber) {
					// Null or whitespace input is stored as an empty string, so the getter never
					// returns null once this setter has stored a value; setting null over a stored
					// empty string still notifies and sets IsDirty.
					this._centralPurchaseOrderNumber = string.IsNullOrWhiteSpace(value) ? string.Empty : value.Trim();
					this.OnPropertyChanged("CentralPurchaseOrderNumber");
					this.IsDirty = true;
				}
			}
		}

		private DateTime _OrderDate;
		[Display(Name = "PO Date", Description = "Purchase Order Date")]
		[DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
		public DateTime DisplayOrderDate {
			// OrderDate.Date sets the time of day to midnight, so an order taken mid-afternoon
			// shows only its calendar day; this is recomputed on each read.
			get { return Convert.ToDateTime(this.OrderDate.Date); }
		}

		[Display(AutoGenerateField = false)]
		public DateTime OrderDate {
			get { return this._OrderDate; }
			set {
				if (value != this._OrderDate) {
					this._OrderDate = value;
					this.OnPropertyChanged(() => OrderDate);
					this.IsDirty = true;
				}
			}
		}

		[Display(AutoGenerateField = false)]
		public string CentralPurchaseOrderNumberError { get; set; }

		[Display(Name = "Sales Order Status", Description = "Sales Order Status", AutoGenerateField = false)]
		public string OrderStatusDescription {
			// Text comes from EnumDescriptionHelper for the current OrderStatus and is recomputed
			// on each read.
			get { return EnumDescriptionHelper.GetEnumDescription(this.OrderStatus); }
		}

		private SalesOrderEnums.EnumSalesOrderStatus _orderStatus;
		[Display(AutoGenerateField = false)]
		public SalesOrderEnums.EnumSalesOrderStatus OrderStatus {
			get { return this._orderStatus; }
			set {
				if ( this._orderStatus != value ) {
					this._orderStatus = value;
					// Here and in TaxType, IsDirty is set before OnPropertyChanged, so change
					// handlers already see it as true; the other setters set it after notifying.
					this.IsDirty = true;
					this.OnPropertyChanged(() => this.OrderStatus);
				}
			}
		}

		private SalesOrderEnums.EnumSalesOrderTaxType _taxType;
		[Display(AutoGenerateField = false)]
		public SalesOrderEnums.EnumSalesOrderTaxType TaxType {
			get { return this._taxType; }
			set {
				if (value != this._taxType) {
					this._taxType = value;
					this.IsDirty = true;
					this.OnPropertyChanged(() => TaxType);
				}
			}
		}

		private Nullable<DateTime> _completedDateTime;
		[Display(Name="Order Closed Date", Description="Date the Centralized Purchase Order was Closed")]
		[DisplayFormat(DataFormatString="{0:MM/dd/yyyy}")]
		public Nullable<DateTime> CompletedDateTime {
			get { return this._completedDateTime; }
			set {
				if (value != this._completedDateTime) {
					this._completedDateTime = value;
					this.OnPropertyChanged(()=>CompletedDateTime);
					this.IsDirty = true;
				}
			}
		}

		private int? _shipToTransferAgentId;
		[Display(AutoGenerateField = false)]
		public int? ShipToTransferAgentID {
			get { return this._shipToTransferAgentId; }
			set {
				if (value != this._shipToTransferAgentId) {
					this._shipToTransferAgentId = value;
					this.OnPropertyChanged(() => ShipToTransferAgentID);
					this.IsDirty = true;
				}
			}
		}
		private int _ItemCount;
		[Display(Name = "Item Count", Description = "Total Number of Items Ordered")]
		public int ItemCount {
			get { return this._ItemCount; }
			set {
				if (value != this._ItemCount) {
					this._ItemCount = value;
					this.OnPropertyChanged(() => ItemCount);
					this.IsDirty = true;
				}
			}
		}

		private decimal _totalEstimatedCost;
		[Display(Name = "Estimated Cost", Description = "Estimated Cost of Products Ordered")]
		[DisplayFormat(DataFormatString = "{0:C}")]
		public decimal TotalEstimatedCost {
			get { return this._totalEstimatedCost; }
			set {
				if (value != this._totalEstimatedCost) {
					this._totalEstimatedCost = value;
					this.OnPropertyChanged(() => TotalEstimatedCost);
					this.IsDirty = true;
				}
			}
		}

		private string _terms;
		[Display(Name = "Terms", Description = "Purchase Order Terms")]
		public string Terms {
			get { return this._terms; }
			set {
				if (value != this._terms) {
					this._terms = value;
					this.OnPropertyChanged(() => Terms);
					this.IsDirty = true;
				}
			}
		}

		private string _shipVia;
		[Display(Name = "Ship Via", Description = "Ship Via")]
		public string ShipVia {
			get { return this._shipVia; }
			set {
				if (value != this._shipVia) {
					this._shipVia = value;
					this.OnPropertyChanged(() => ShipVia);
					this.IsDirty = true;
				}
			}
		}

		private DateTime? _shipDate;
		[Display(Name = "Ship Date", Description = "Date the Shipment Is Schedulded to Ship")]
		[DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
		public DateTime? ShipDate {
			get { return this._shipDate; }
			set {
				if (value != this._shipDate) {
					this._shipDate = value;
					this.OnPropertyChanged(() => ShipDate);
					this.IsDirty = true;
				}
			}
		}

		/// <summary>
		/// These audit fields are plain auto-properties, so assigning them neither notifies nor
		/// sets IsDirty.
		/// </summary>
		[Display(Name = "Update User ID", AutoGenerateField = false)]
		public int UpdateUserID { get; set; }

		[Display(Name = "Update Date Time", AutoGenerateField = false)]
		[DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
		public DateTime UpdateDateTime { get; set; }

		[Display(Name = "Update Machine Name", AutoGenerateField = false)]
		public string UpdateMachineName { get; set; }

		private bool _active;
		[Display(Name = "Active", AutoGenerateField = false)]
		public override bool Active {
			get { return this._active; }
			set {
				if (value != this._active) {
					this._active = value;
					this.OnPropertyChanged(() => Active);
					this.IsDirty = true;
				}
			}
		}

		/// <summary>
		/// Plain auto-property: replacing the employee does not notify, and EmployeeName is
		/// computed from it on each read.
		/// </summary>
		[Display(AutoGenerateField = false)]
		public EmployeeUIModel SelectedEmployee { get; set; }

		[Display(Name = "Employee", Description = "Employee Name")]
		public string EmployeeName {
			//combine names into lastname, firstname
			get {
				// Gives "Last, First" only when an employee is selected and both names are
				// non-null; otherwise an empty string, never null.
				if (SelectedEmployee != null && SelectedEmployee.LastName != null && SelectedEmployee.FirstName != null) {
					return $"{SelectedEmployee.LastName}, {SelectedEmployee.FirstName}";
				}
				else {
					return "";
				}
			}
		}

		private Nullable<long> _EmployeeID; 
		[Display(AutoGenerateField = false)]
		public Nullable<long> EmployeeID {
			get { return this._EmployeeID; }
			set {
				if (value != this._EmployeeID) {
					this._EmployeeID = value;
					this.OnPropertyChanged(() => EmployeeID);
					this.IsDirty = true;
				}
			}
		}

		[Display(AutoGenerateField = false)]
		public bool TransferAgentVisible {
			get {
				// True for any assigned id, including zero; false only when ShipToTransferAgentID
				// is null.
				return this.ShipToTransferAgentID.HasValue;
			}
		}

		[Display(AutoGenerateField = false)]
		public string VendorButtonText => "Transfer Agent";
		[Display(AutoGenerateField = false)]
		public string ClearShipToButtonText => "Clear Ship To";
		/// <summary>
		/// Public field set by the setters above; nothing in this class resets it to false.
		/// </summary>
		[Display(AutoGenerateField = false)]
		public bool IsDirty;

		public override string this[string columnName] {
			get {
				// Errors from the base indexer take precedence; the number-specific error is
				// consulted only when the base result is null or empty.
				string result = base[columnName];

				if (!string.IsNullOrEmpty(result)) {
					return result;
				}

				if (columnName == "CentralPurchaseOrderNumber") {
					// CentralPurchaseOrderNumberError is assigned from outside this class, and
					// this class never clears it.
					return CentralPurchaseOrderNumberError;
				}
				return null;

			}
		}
	}
}
