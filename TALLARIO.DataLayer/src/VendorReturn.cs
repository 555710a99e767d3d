/*
 * Represents a return of goods to a vendor, tying an RMA number, return date and vendor to a
 * returns purchase order and its returned items. Validation runs through IDataErrorInfo: the
 * indexer checks one column at a time, Error sweeps every property through that indexer, and
 * IsValid is true only when the sweep finds nothing. HideErrors switches the whole check off
 * without touching any data. CanUserDelete walks the returns purchase order to decide whether the
 * record may still be removed. ConvertToModel and ConvertFromModel copy a subset of fields to and
 * from the service model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
    [ExcludeFromCodeCoverage]
    [AxisBusinessService.Model.DataModels.AxisTable(TableName = "tblVendorReturns",
    ExportCsv = true, ImportCsv = true, SyncNew = true, SyncUpdate = true)]
    public class VendorReturn : DataLayerBase, IDataErrorInfo, INotifyPropertyChanged, IStandardFields, ICompanyStore
    {
        /// <summary>
        /// UI selection state only: it is marked NotMapped and is not carried by either model
        /// conversion.
        /// </summary>
        private bool _isSelectedForVendorReturn;
        /// <summary>
        /// Lets outside code raise PropertyChanged for any name, including names that are not
        /// properties of this class.
        /// </summary>
        public void NotifyPropertyChanged(string prop)
        {
            this.OnPropertyChanged(new PropertyChangedEventArgs(prop));
        }
        [AxisBusinessService.Model.DataModels.NotMapped]
        public bool IsSelectedForVendorReturn
        {
            get => this._isSelectedForVendorReturn;
            set
            {
                this._isSelectedForVendorReturn = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs("IsSelectedForVendorReturn"));
            }
        }

        [AxisBusinessService.Model.DataModels.NotMapped]
        public bool CanUserDelete
        {
            get
            {
                // Deletion is allowed unless a saved return has a returns purchase order that
                // blocks it. A new return with VendorReturnID 0 can always be deleted.
                bool retval = true;

                if (this.VendorReturnID != 0)
                {
                    //look at invoiced purchase orders and vendor invoices
                    PurchaseOrder rpPo = this.ReturnsSystemPo;

                    if (rpPo != null)
                    {
                        // Any value of IsFullyReceived, true or false, blocks deletion; only null
                        // lets the invoice check below run.
                        if (rpPo.IsFullyReceived.HasValue)
                        {
                            retval = false;
                        }
                        else
                        {
                            // Deletion is blocked when any detail line links to an invoiced item
                            // whose vendor invoice is posted, and lines with no invoiced item are
                            // skipped. The answer depends on ReturnsSystemPo being populated: a
                            // null reference allows deletion even when ReturnsSystemPoID is set.
                            if (rpPo.PurchaseOrderDetails.Any(pod => pod.InvoicedItem != null && pod.InvoicedItem.VendorInvoice.IsPosted))
                            {
                                retval = false;
                            }
                        }
                    }
                }

                return retval;
            }
        }

        #region business logic
        /// <summary>
        /// While this is true, the indexer reports no errors, so Error returns an empty string and
        /// IsValid returns true whatever the field values.
        /// </summary>
        private bool _hideErrors = false;

        [AxisBusinessService.Model.DataModels.NotMapped]
        public bool HideErrors
        {
            // The property is write-only; after storing the flag it raises PropertyChanged, so
            // listeners can re-read errors under the new setting.
            set
            {
                _hideErrors = value;
                this.NotifyPropertyChanged(String.Empty);
            }
        }

        #region IDataErrorInfo

        public string this[string columnName]
        {
            get
            {
                if (_hideErrors) return null;

                // RMANumber fails when null, empty or whitespace only, so "  " gives the message
                // below. Any other column name falls through to the ReturnedItems check and then
                // returns null.
                if (columnName == "RMANumber")
                {
                    if (string.IsNullOrWhiteSpace(this.RMANumber))
                    {
                        return "RMA Number may not be blank";
                    }
                }

                if (columnName == "ReturnedItems")
                {
                    // Active returned items whose own Error is non-empty are gathered and joined
                    // with single spaces. Inactive items never contribute, and an empty
                    // ReturnedItems yields no error.
                    string returnedItemError = String.Join(" ",
                        this.ReturnedItems.Where(n => n.Active).Where(n => !string.IsNullOrEmpty(n.Error)).Select(n => n.Error));

                    if (!string.IsNullOrWhiteSpace(returnedItemError))
                    {
                        return returnedItemError;
                    }
                }

                return null;
            }
        }
        public string Error
        {
            get
            {
                StringBuilder error = new StringBuilder();

                // Asks the indexer once per public property of this instance and joins the
                // non-empty messages with ", ". With a blank RMANumber and no item errors, the
                // result is "RMA Number may not be blank".
                var errors = TypeDescriptor.GetProperties(this)
                    .Cast<PropertyDescriptor>()
                    .Select(prop => this[prop.Name])
                    .Where(propertyError => !String.IsNullOrEmpty(propertyError));

                foreach (string message in errors)
                {
                    error.Append((error.Length != 0 ? ", " : "") + message);
                }

                return error.ToString();
            }
        }

        /// <summary>
        /// Recomputes Error on every read, so it reflects the current field values with no cached
        /// state.
        /// </summary>
        [AxisBusinessService.Model.DataModels.NotMapped]
        public bool IsValid => String.IsNullOrEmpty(this.Error);

        #endregion
        [ExcludeFromCodeCoverage]
        public AxisBusinessService.Model.DataModels.VendorReturnModel ConvertToModel()
        {
            // Copies only five fields; company, store, audit fields, Active, IsCLXSent and
            // navigation properties are not carried to the model.
            return new AxisBusinessService.Model.DataModels.VendorReturnModel
            {
                Id = VendorReturnID,
                ReturnsPurchaseOrderId = ReturnsSystemPoID,
                ReturnDate = this.ReturnDate,
                RMANumber = this.RMANumber,
                VendorId = VendorID
            };
        }
        [ExcludeFromCodeCoverage]
        public static VendorReturn ConvertFromModel(AxisBusinessService.Model.DataModels.VendorReturnModel model)
        {
            // A null model yields null rather than an empty return.
            if (model == null)
            {
                return null;
            }
            // Fields the model does not carry keep their defaults: string fields stay empty,
            // numbers zero and Active false.
            return new VendorReturn
            {
                VendorReturnID = model.Id,
                ReturnsSystemPoID = model.ReturnsPurchaseOrderId,
                ReturnDate = model.ReturnDate,
                RMANumber = model.RMANumber,
                VendorID = model.VendorId
            };
        }

        #endregion

        #region properties
        [AxisBusinessService.Model.DataModels.DatabaseGenerated(AxisBusinessService.Model.DataModels.DatabaseGeneratedOption.Identity)]
        public long VendorReturnID { get { return _VendorReturnID; } set { _VendorReturnID = value; OnPropertyChanged(new PropertyChangedEventArgs("VendorReturnID")); } }
        private long _VendorReturnID;

        [AxisBusinessService.Model.DataModels.AxisColumn(KeyFieldSequenceNumber = 0)]
        public int CompanyID { get { return _CompanyID; } set { _CompanyID = value; OnPropertyChanged(new PropertyChangedEventArgs("CompanyID")); } }
        private int _CompanyID;

        [AxisBusinessService.Model.DataModels.AxisColumn(KeyFieldSequenceNumber = 0)]
        public int StoreID { get { return _StoreID; } set { _StoreID = value; OnPropertyChanged(new PropertyChangedEventArgs("StoreID")); } }
        private int _StoreID;

        [AxisBusinessService.Model.DataModels.AxisColumn(DefaultValue = "''")]
        public string RMANumber { get { return _RMANumber; } set { _RMANumber = value; OnPropertyChanged(new PropertyChangedEventArgs("RMANumber")); } }
        /// <summary>
        /// Starts empty, so the RMA check fails on a new instance until a number is set.
        /// </summary>
        private string _RMANumber = string.Empty;

        [AxisBusinessService.Model.DataModels.AxisColumn(DefaultValue = "GETDATE()")]
        public DateTime ReturnDate { get { return _ReturnDate; } set { _ReturnDate = value; OnPropertyChanged(new PropertyChangedEventArgs("ReturnDate")); } }
        private DateTime _ReturnDate;

        [AxisBusinessService.Model.DataModels.AxisColumn(DefaultValue = "1")]
        public int UpdateUserID { get { return _UpdateUserID; } set { _UpdateUserID = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID")); } }
        private int _UpdateUserID;

        public System.DateTime UpdateDateTime { get { return _UpdateDateTime; } set { _UpdateDateTime = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime")); } }
        private System.DateTime _UpdateDateTime;

        [AxisBusinessService.Model.DataModels.AxisColumn(DefaultValue = "''")]
        public string UpdateMachineName { get { return _UpdateMachineName; } set { _UpdateMachineName = value; OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName")); } }
        private string _UpdateMachineName = string.Empty;

        [AxisBusinessService.Model.DataModels.AxisColumn(DefaultValue = "1")]
        public bool Active { get { return _Active; } set { _Active = value; OnPropertyChanged(new PropertyChangedEventArgs("Active")); } }
        private bool _Active;

        [AxisBusinessService.Model.DataModels.AxisColumn(DefaultValue = "((0))")]
        public int VendorID { get { return _VendorID; } set { _VendorID = value; OnPropertyChanged(new PropertyChangedEventArgs("VendorID")); } }
        private int _VendorID;


        /// <summary>
        /// A nullable foreign key to the returns purchase order, set independently of
        /// ReturnsSystemPo; assigning one does not update the other.
        /// </summary>
        [AxisBusinessService.Model.DataModels.AxisColumn(DefaultValue = "((0))")]
        public Nullable<long> ReturnsSystemPoID { get { return _ReturnsSystemPoID; } set { _ReturnsSystemPoID = value; OnPropertyChanged(new PropertyChangedEventArgs("ReturnsSystemPoID")); } }
        private Nullable<long> _ReturnsSystemPoID;


        [AxisBusinessService.Model.DataModels.AxisColumn(DefaultValue = "(0)")]
        public bool IsCLXSent { get { return _IsCLXSent; } set { _IsCLXSent = value; OnPropertyChanged(new PropertyChangedEventArgs("IsCLXSent")); } }
        private bool _IsCLXSent;


        #endregion
        #region constructors
        public VendorReturn()
        {

        }
        #endregion
        #region Associations
        /// <summary>
        /// 
        /// SourceTable: tblVendorReturn SourceColumn: ReturnsSystemPOID
        /// DestinationTable: tblPurchaseOrder DestinationColumn: PurchaseOrderID
        /// </summary>
        public virtual PurchaseOrder ReturnsSystemPo
        {
            get { return _ReturnsSystemPo; }
            set
            {
                _ReturnsSystemPo = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ReturnsSystemPo"));
            }
        }
        private PurchaseOrder _ReturnsSystemPo;
        public virtual ICollection<ReturnedItem> ReturnedItems
        {
            get
            {
                // Built lazily as an empty HashSet, so the indexer's ReturnedItems check and other
                // callers can enumerate it without a null test.
                if (_ReturnedItems == null)
                    _ReturnedItems = new HashSet<ReturnedItem>();
                return _ReturnedItems;
            }
            set
            {
                _ReturnedItems = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ReturnedItems"));
            }

        }
        private ICollection<ReturnedItem> _ReturnedItems;
        /// <summary>
        /// 
        /// SourceTable: tblVendorReturn SourceColumn: VendorID
        /// DestinationTable: tblVendor DestinationColumn: VendorID
        /// </summary>
        public virtual Vendor Vendor
        {
            get { return _Vendor; }
            set
            {
                _Vendor = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Vendor"));
            }
        }
        private Vendor _Vendor;
        #endregion
        #region change notification
        /// <summary>
        /// Raised by every setter, by NotifyPropertyChanged and by HideErrors; no setter compares
        /// old and new values first.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }
        #endregion change notification
    }
}
