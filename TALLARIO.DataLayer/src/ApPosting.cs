/*
 * Holds one accounts-payable posting: an optional vendor invoice and sales order, a status byte,
 * an optional post date, audit fields for creation and update, free text, and its set of line
 * items. Every stored property raises PropertyChanged with its own name after assignment. The
 * class also presents itself through IApPosting: Reference forwards to the linked VendorInvoice,
 * and PostingItems exposes ApPostingItems under the interface element type. ApPostingItems is
 * created on first read, so items can be added to a new posting straight away.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AxisConstantLibrary.Accounting;
using AxisConstantLibrary.Accounting.Interfaces;
using AxisConstantLibrary.Interfaces;

namespace TALLARIO.DataLayer
{
    public class ApPosting : DataLayerBase, IApPosting, IBaseDortadorEntity
    {
        /// <summary>
        /// Stays Guid.Empty until assigned; nothing in this class generates a value.
        /// </summary>
        private Guid _ApPostingId;
        /// <summary>
        /// Nullable long, so a posting may have no vendor invoice. VendorInvoiceId and the
        /// VendorInvoice navigation are set separately and are not kept in step here.
        /// </summary>
        private Nullable<long> _VendorInvoiceId;
        /// <summary>
        /// Stored as a raw byte; this class maps no status names to its values.
        /// </summary>
        private byte _PostStatus;
        /// <summary>
        /// Null until a post date is assigned; CreatedDate and UpdatedDate are not nullable and
        /// hold DateTime.MinValue until set.
        /// </summary>
        private Nullable<System.DateTime> _PostDate;
        private System.DateTime _CreatedDate;
        private int _CreatedEmployeeId;
        private string _CreatedMachine = string.Empty;
        private System.DateTime _UpdatedDate;
        private int _UpdatedEmployeeId;
        private string _UpdatedMachine = string.Empty;
        private string _Notes = string.Empty;
        private bool _IsMultistoreTransfer;
        private Nullable<long> _SalesOrderId;
        /// <summary>
        /// Memo and Terms, like the other strings here, start as empty strings rather than null.
        /// </summary>
        private string _Memo = string.Empty;
        private string _Terms = string.Empty;
        private VendorInvoice _VendorInvoice;
        private ICollection<ApPostingItem> _ApPostingItems;
        /// <summary>
        /// Two separate Employee references; this class links neither one to CreatedEmployeeId or
        /// UpdatedEmployeeId, so setting an ID does not change these objects, and setting an object
        /// does not change an ID.
        /// </summary>
        private Employee _Employee;
        private Employee _Employee1;
        private SalesOrder _SalesOrder;

        public ApPosting()
        {
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises only when a handler is attached, with this posting as sender.
        /// </summary>
        private void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        public Guid ApPostingId
        {
            get { return this._ApPostingId; }

            set
            {
                _ApPostingId = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ApPostingId"));
            }
        }

        public Nullable<long> VendorInvoiceId
        {
            get { return this._VendorInvoiceId; }

            set
            {
                _VendorInvoiceId = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("VendorInvoiceId"));
            }
        }

        public byte PostStatus
        {
            get { return this._PostStatus; }

            set
            {
                _PostStatus = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PostStatus"));
            }
        }

        public Nullable<System.DateTime> PostDate
        {
            get { return this._PostDate; }

            set
            {
                _PostDate = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PostDate"));
            }
        }

        public System.DateTime CreatedDate
        {
            get { return this._CreatedDate; }

            set
            {
                _CreatedDate = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CreatedDate"));
            }
        }

        public int CreatedEmployeeId
        {
            get { return this._CreatedEmployeeId; }

            set
            {
                _CreatedEmployeeId = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CreatedEmployeeId"));
            }
        }

        public string CreatedMachine
        {
            get { return this._CreatedMachine; }

            set
            {
                _CreatedMachine = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CreatedMachine"));
            }
        }

        public System.DateTime UpdatedDate
        {
            get { return this._UpdatedDate; }

            set
            {
                _UpdatedDate = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UpdatedDate"));
            }
        }

        public int UpdatedEmployeeId
        {
            get { return this._UpdatedEmployeeId; }

            set
            {
                _UpdatedEmployeeId = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UpdatedEmployeeId"));
            }
        }

        public string UpdatedMachine
        {
            get { return this._UpdatedMachine; }

            set
            {
                _UpdatedMachine = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UpdatedMachine"));
            }
        }

        public string Notes
        {
            get { return this._Notes; }

            set
            {
                _Notes = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Notes"));
            }
        }

        public bool IsMultistoreTransfer
        {
            get { return this._IsMultistoreTransfer; }

            set
            {
                _IsMultistoreTransfer = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsMultistoreTransfer"));
            }
        }

        public Nullable<long> SalesOrderId
        {
            get { return this._SalesOrderId; }

            set
            {
                _SalesOrderId = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SalesOrderId"));
            }
        }

        public string Memo
        {
            get { return this._Memo; }

            set
            {
                _Memo = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Memo"));
            }
        }

        public string Terms
        {
            get { return this._Terms; }

            set
            {
                _Terms = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Terms"));
            }
        }

        public virtual VendorInvoice VendorInvoice
        {
            get { return this._VendorInvoice; }
            set
            {
                _VendorInvoice = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("VendorInvoice"));
            }
        }

        public virtual ICollection<ApPostingItem> ApPostingItems
        {
            // The first read creates and keeps an empty HashSet without raising PropertyChanged; a
            // null assigned through the setter is replaced with a new empty set on the next read.
            get
            {
                if (_ApPostingItems == null)
                {
                    _ApPostingItems = new HashSet<ApPostingItem>();
                }
                return this._ApPostingItems;
            }
            set
            {
                _ApPostingItems = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ApPostingItems"));
            }
        }

        public virtual Employee Employee
        {
            get { return this._Employee; }
            set
            {
                _Employee = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Employee"));
            }
        }

        public virtual Employee Employee1
        {
            get { return this._Employee1; }
            set
            {
                _Employee1 = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Employee1"));
            }
        }

        /// <summary>
        /// Virtual so Entity Framework can supply a proxy; SalesOrderId above is the matching
        /// nullable key and this setter does not update it.
        /// </summary>
        public virtual SalesOrder SalesOrder
        {
            get { return this._SalesOrder; }
            set
            {
                _SalesOrder = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SalesOrder"));
            }
        }

        public string Reference
        {
            // Reads and writes the invoice's InvoiceReferenceNumber directly, so VendorInvoice
            // must be assigned before a write; when it is null, the getter returns null and the
            // setter throws NullReferenceException. Writes raise no PropertyChanged on this posting.
            get { return VendorInvoice == null ? null : VendorInvoice.InvoiceReferenceNumber;}
            set { VendorInvoice.InvoiceReferenceNumber = value;}
        }

        /// <summary>
        /// Plain auto-property: unlike the properties above, it raises no PropertyChanged when set.
        /// </summary>
        public string VendorAccountingSystemId { get; set;}

        /// <summary>
        /// Converts in both directions. The getter returns a new list of the ApPostingItems
        /// elements typed as IApPostingItem. The setter stores a new set of the assigned elements,
        /// or null when the value is null, and the next ApPostingItems read then creates a fresh empty set.
        /// </summary>
        public ICollection<IApPostingItem> PostingItems
        {
            get { return new List<IApPostingItem>(ApPostingItems.Cast<IApPostingItem>());  }
            // Assigns through ApPostingItems, so listeners see a change named "ApPostingItems",
            // not "PostingItems".
            set { ApPostingItems = value == null ? null : new HashSet<ApPostingItem>(value.Cast<ApPostingItem>()); }
        }
    }
}
