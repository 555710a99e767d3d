/*
 * Holds one firearm consignment as a plain entity. It carries the keys that tie it to a company,
 * store and inventory number, the money figures, the payout details, and both foreign-key values
 * and loaded related objects for the customer, vendor, addresses, firearm transactions, deposit
 * and payment transaction. Every setter writes its backing field and then raises PropertyChanged
 * with the property's name, so observers learn of changes one property at a time. No setter
 * validates, converts or cross-checks values, and an ID and its matching navigation object are
 * separate fields that callers must keep in step.
 */
using System;
using System.ComponentModel;

namespace TALLARIO.DataLayer
{
    /// <summary>
    /// Firearm consignment sales information
    /// </summary>
	public class Consignment:DataLayerBase , TALLARIO.DataLayer.Interfaces.IStandardFields, TALLARIO.DataLayer.Interfaces.ICompanyStore
	{   
	    #region Private Member Declarations
        /// <summary>
        /// Backing fields are only touched through the matching properties below, so every change
        /// made through this class goes through a setter and is announced.
        /// </summary>
        private long _ConsignmentID;
        private int _CompanyID;
        private int _StoreID;
        /// <summary>
        /// Both transaction numbers are nullable, so a consignment can exist with no inbound or
        /// outbound transaction recorded; null here is distinct from a transaction number of 0.
        /// </summary>
        private long? _InboundTransactionNumber;
        private long? _OutboundTransactionNumber;
        private int _InventoryNumber;
        /// <summary>
        /// String fields start as string.Empty, so a freshly built record reads as empty rather
        /// than null, but the setters accept null and store it as given.
        /// </summary>
        private string _ConsignmentType=string.Empty;
        /// <summary>
        /// FeePctAmt, FirearmValue and MinimumPrice are plain decimals with no range check, so
        /// negative or zero values are kept as set; a new record starts with all three at 0.
        /// </summary>
        private decimal _FeePctAmt;
        private decimal _FirearmValue;
        private string _ItemStatus=string.Empty;
        private decimal _MinimumPrice;
        /// <summary>
        /// Payment, CustomerID and VendorID are nullable, letting a record carry no payout amount
        /// and no linked customer or vendor; a null Payment is not the same as a payout of 0.
        /// </summary>
        private decimal? _Payment;
        private int? _CustomerID;
        private int? _VendorID;
        private int _UpdateUserID;
        /// <summary>
        /// UpdateDateTime defaults to DateTime.MinValue and Active to false until they are set, so
        /// an unsaved new consignment counts as inactive.
        /// </summary>
        private DateTime _UpdateDateTime;
        private string _UpdateMachineName=string.Empty;
        private bool _Active;
        private long? _AcquisitionAddressID;
        private long? _DispositionAddressID;
        /// <summary>
        /// PaidDate is nullable, PaidStatus is a plain int defaulting to 0 and PaidCheckNumber
        /// defaults to empty; nothing in this class keeps these three in agreement.
        /// </summary>
        private DateTime? _PaidDate;
        private string _PaidCheckNumber=string.Empty;
        private int _PaidStatus;
        private long? _DepositID;
        private long? _PaymentTransactionID;
    	/// <summary>
    	/// Navigation objects hold the loaded related records and are independent of the ID fields
    	/// above; for example, setting Customer leaves _CustomerID unchanged.
    	/// </summary>
    	private Customer _Customer;
        private FirearmInventory _FirearmInventory;
        private Vendor _Vendor;
        private AcquisitionAddress _AcquisitionAddress;
        private DispositionAddress _DispositionAddress;
        private FirearmTransaction _InboundFirearmTransaction;
        private FirearmTransaction _OutboundFirearmTransaction;
        private Deposits _Deposit;
        private Transaction _Transaction;
		#endregion
		
		/// <summary>
		/// Does nothing beyond the field initializers, so after construction every non-nullable key
		/// is 0 and every nullable field is null.
		/// </summary>
		public Consignment()
		{			
		}
		
		#region Events and Event Handlers
		/// <summary>
		/// Raised after a property's backing field has been written, so handlers reading the
		/// property see the new value.
		/// </summary>
		public event PropertyChangedEventHandler  PropertyChanged;
		private void OnPropertyChanged(PropertyChangedEventArgs e)
		{
			// Checks for subscribers so that a setter on an object nobody observes does not throw
			// a NullReferenceException.
			if (PropertyChanged != null)
				PropertyChanged(this, e);
		}
		#endregion
		#region Public Properties
        public long ConsignmentID
        {
            get { return _ConsignmentID; } 
            // Every setter raises PropertyChanged even when the new value equals the old one, so
            // assigning the same ConsignmentID twice notifies twice.
            set { _ConsignmentID = value;OnPropertyChanged(new PropertyChangedEventArgs("ConsignmentID")); }
        }
        public int CompanyID
        {
            get { return _CompanyID; } 
            set { _CompanyID = value;OnPropertyChanged(new PropertyChangedEventArgs("CompanyID")); }
        }
        public int StoreID
        {
            get { return _StoreID; } 
            set { _StoreID = value;OnPropertyChanged(new PropertyChangedEventArgs("StoreID")); }
        }
        public long? InboundTransactionNumber
        {
            get { return _InboundTransactionNumber; } 
            set { _InboundTransactionNumber = value;OnPropertyChanged(new PropertyChangedEventArgs("InboundTransactionNumber")); }
        }
        public long? OutboundTransactionNumber
        {
            get { return _OutboundTransactionNumber; } 
            set { _OutboundTransactionNumber = value;OnPropertyChanged(new PropertyChangedEventArgs("OutboundTransactionNumber")); }
        }
        public int InventoryNumber
        {
            get { return _InventoryNumber; } 
            set { _InventoryNumber = value;OnPropertyChanged(new PropertyChangedEventArgs("InventoryNumber")); }
        }
        public string ConsignmentType
        {
            get { return _ConsignmentType; } 
            set { _ConsignmentType = value;OnPropertyChanged(new PropertyChangedEventArgs("ConsignmentType")); }
        }
        public decimal FeePctAmt
        {
            get { return _FeePctAmt; } 
            set { _FeePctAmt = value;OnPropertyChanged(new PropertyChangedEventArgs("FeePctAmt")); }
        }
        public decimal FirearmValue
        {
            get { return _FirearmValue; } 
            set { _FirearmValue = value;OnPropertyChanged(new PropertyChangedEventArgs("FirearmValue")); }
        }
        public string ItemStatus
        {
            get { return _ItemStatus; } 
            set { _ItemStatus = value;OnPropertyChanged(new PropertyChangedEventArgs("ItemStatus")); }
        }
        public decimal MinimumPrice
        {
            get { return _MinimumPrice; } 
            set { _MinimumPrice = value;OnPropertyChanged(new PropertyChangedEventArgs("MinimumPrice")); }
        }
        public decimal? Payment
        {
            get { return _Payment; } 
            set { _Payment = value;OnPropertyChanged(new PropertyChangedEventArgs("Payment")); }
        }
        public int? CustomerID
        {
            get { return _CustomerID; } 
            set { _CustomerID = value;OnPropertyChanged(new PropertyChangedEventArgs("CustomerID")); }
        }
        public int? VendorID
        {
            get { return _VendorID; } 
            set { _VendorID = value;OnPropertyChanged(new PropertyChangedEventArgs("VendorID")); }
        }
        public int UpdateUserID
        {
            get { return _UpdateUserID; } 
            set { _UpdateUserID = value;OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID")); }
        }
        public DateTime UpdateDateTime
        {
            get { return _UpdateDateTime; } 
            set { _UpdateDateTime = value;OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime")); }
        }
        public string UpdateMachineName
        {
            get { return _UpdateMachineName; } 
            set { _UpdateMachineName = value;OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName")); }
        }
        public bool Active
        {
            get { return _Active; } 
            set { _Active = value;OnPropertyChanged(new PropertyChangedEventArgs("Active")); }
        }
        /// <summary>
        /// The two address keys are nullable on their own, so a consignment may have an acquisition
        /// address, a disposition address, both or neither.
        /// </summary>
        public long? AcquisitionAddressID
        {
            get { return _AcquisitionAddressID; } 
            set { _AcquisitionAddressID = value;OnPropertyChanged(new PropertyChangedEventArgs("AcquisitionAddressID")); }
        }
        public long? DispositionAddressID
        {
            get { return _DispositionAddressID; } 
            set { _DispositionAddressID = value;OnPropertyChanged(new PropertyChangedEventArgs("DispositionAddressID")); }
        }
        public DateTime? PaidDate
        {
            get { return _PaidDate; } 
            set { _PaidDate = value;OnPropertyChanged(new PropertyChangedEventArgs("PaidDate")); }
        }
        public string PaidCheckNumber
        {
            get { return _PaidCheckNumber; } 
            set { _PaidCheckNumber = value;OnPropertyChanged(new PropertyChangedEventArgs("PaidCheckNumber")); }
        }
        public int PaidStatus
        {
            get { return _PaidStatus; } 
            set { _PaidStatus = value;OnPropertyChanged(new PropertyChangedEventArgs("PaidStatus")); }
        }
        /// <summary>
        /// DepositID and PaymentTransactionID are both nullable and unrelated to each other here,
        /// so any combination of set and null is accepted.
        /// </summary>
        public long? DepositID
        {
            get { return _DepositID; } 
            set { _DepositID = value;OnPropertyChanged(new PropertyChangedEventArgs("DepositID")); }
        }
        public long? PaymentTransactionID
        {
            get { return _PaymentTransactionID; } 
            set { _PaymentTransactionID = value;OnPropertyChanged(new PropertyChangedEventArgs("PaymentTransactionID")); }
        }

        /// <summary>
        ///At a minimum, last name or company name must be specified. 
        ///Customer to whom the layaway consigned item is being sold
        ///(related to Customer by CustomerID->CustomerID)
        ///0 to 1 Customer
        /// </summary>
        public virtual Customer Customer
        {
            // Returns whatever was last assigned or loaded; the property is virtual so Entity
            // Framework can override it in a proxy for lazy loading, in which case the first read
            // may query the database.
            get { return _Customer; }
            // Replacing the object does not update CustomerID, and the notification names only
            // "Customer".
            set { _Customer = value; OnPropertyChanged(new PropertyChangedEventArgs("Customer"));}
        }

        /// <summary>
        ///Firearm inventory control information
        ///(related to FirearmInventory by Consignment->CompanyStoreInventoryNumber,InventoryNumber)
        ///1 to 1 FirearmInventory
        /// </summary>
        public virtual FirearmInventory FirearmInventory
        {
            // Unlike the other related records, this one has no nullable key of its own here;
            // InventoryNumber is a non-nullable int, so every consignment carries an inventory
            // number, even if it is 0.
            get { return _FirearmInventory; }
            set { _FirearmInventory = value; OnPropertyChanged(new PropertyChangedEventArgs("FirearmInventory"));}
        }

        /// <summary>
        ///From whom an item was purchased (Someone we actually purchased the gun from OUTRIGHT)
        ///(related to Vendor by VendorID->VendorID)
        ///0 to 1 Vendor
        /// </summary>
        public virtual Vendor Vendor
        {
            get { return _Vendor; }
            set { _Vendor = value; OnPropertyChanged(new PropertyChangedEventArgs("Vendor"));}
        }

        /// <summary>
        ///Physical address of firearm we took in
        ///(related to AcquisitionAddress by AcquisitionAddressID->AcquisitionAddressID)
        ///0 to 1 AcquisitionAddress
        /// </summary>
        public virtual AcquisitionAddress AcquisitionAddress
        {
            get { return _AcquisitionAddress; }
            set { _AcquisitionAddress = value; OnPropertyChanged(new PropertyChangedEventArgs("AcquisitionAddress"));}
        }

        /// <summary>
        ///Physical address of where firearm was being consigned
        ///(related to DispositionAddress by DispositionAddressID->DispositionAddressID)
        ///0 to 1 DispositionAddress
        /// </summary>
        public virtual DispositionAddress DispositionAddress
        {
            get { return _DispositionAddress; }
            set { _DispositionAddress = value; OnPropertyChanged(new PropertyChangedEventArgs("DispositionAddress"));}
        }

        /// <summary>
        ///Transaction information related to taking the item in for consignment
        ///(related to InboundFirearmTransaction by InboundTransactionNumber->TransactionNumber)
        ///1 to 1 InboundFirearmTransaction
        /// </summary>
        public virtual FirearmTransaction InboundFirearmTransaction
        {
            // The inbound and outbound properties share the FirearmTransaction type and are told
            // apart only by which number field backs each one.
            get { return _InboundFirearmTransaction; }
            set { _InboundFirearmTransaction = value; OnPropertyChanged(new PropertyChangedEventArgs("InboundFirearmTransaction"));}
        }

        /// <summary>
        ///Transaction information related to consignment sale, if relevant
        ///(related to OutboundFirearmTransaction by OutboundTransactionNumber->TransactionNumber)
        ///1 to 1 OutboundFirearmTransaction
        /// </summary>
        public virtual FirearmTransaction OutboundFirearmTransaction
        {
            get { return _OutboundFirearmTransaction; }
            set { _OutboundFirearmTransaction = value; OnPropertyChanged(new PropertyChangedEventArgs("OutboundFirearmTransaction"));}
        }

        /// <summary>
        ///Reference to Deposits for items paid out that are in Pending status.
        ///(related to Deposit by DepositID->DepositID)
        ///0 to 1 Deposit
        /// </summary>
        public virtual Deposits Deposit
        {
            // Setting Deposit does not set DepositID, and clearing DepositID does not clear
            // Deposit.
            get { return _Deposit; }
            set { _Deposit = value; OnPropertyChanged(new PropertyChangedEventArgs("Deposit"));}
        }

        /// <summary>
        ///Reference to Transaction for items paid out.
        ///(related to Transaction by PaymentTransactionID->TransactionID)
        ///0 to 1 Transaction
        /// </summary>
        public virtual Transaction Transaction
        {
            // Keyed by PaymentTransactionID, not by the inbound or outbound transaction numbers,
            // which point at FirearmTransaction records instead.
            get { return _Transaction; }
            set { _Transaction = value; OnPropertyChanged(new PropertyChangedEventArgs("Transaction"));}
        }

		#endregion
	}
}
