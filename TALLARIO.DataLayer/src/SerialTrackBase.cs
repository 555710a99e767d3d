/*
 * Holds the stored fields of a serial-numbered item and its links to product, customer, vendor,
 * received items, sales order lines and external tracks. Every setter stores the value and then
 * raises PropertyChanged through the private helper, whether or not the value changed. Single
 * references are plain fields that stay null until set. Each collection is created empty on its
 * first read.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace TALLARIO.DataLayer
{	
	public partial class SerialTrack: INotifyPropertyChanged, TALLARIO.DataLayer.Interfaces.IStandardFields, TALLARIO.DataLayer.Interfaces.ICompanyStore
	{
		/// <summary>
		/// SerialTrackID and ProductID are long, while CompanyID, StoreID, VendorID and the
		/// optional CustomerID are int.
		/// </summary>
		private long _SerialTrackID;
		private int _CompanyID;
		private int _StoreID;
		private long _ProductID;
		/// <summary>
		/// Starts as string.Empty, so it reads as null only if null is assigned, as ConvertToEntity
		/// does when the model's SerialNumber is null.
		/// </summary>
		private string _SerialNumber = string.Empty;
		private int _VendorID;
		private System.DateTime _DateIn;
		/// <summary>
		/// Nullable, where null means no customer; CustomerName treats null and any value up to 0
		/// alike and returns null.
		/// </summary>
		private int? _CustomerID;
		/// <summary>
		/// Nullable, so an item can have DateIn set and no DateOut.
		/// </summary>
		private System.DateTime? _DateOut;
		private int _UpdateUserID;
		private System.DateTime _UpdateDateTime;
		private string _UpdateMachineName = string.Empty;
		private bool _Active;
		/// <summary>
		/// Defaults to empty text and is not carried by ConvertToModel, ConvertToEntity or
		/// UpdateEntity.
		/// </summary>
		private string _Notes = string.Empty;
		private Product _Product;
		private Customer _Customer;
		private ICollection<ReceivedSerialItem> _ReceivedSerialItems;
		private Vendor _Vendor;
		private ICollection<SalesOrderDetailSerial> _SalesOrderDetailSerials;
		private ICollection<ExternalSerialTrack> _ExternalSerialTracks;
	
		/// <summary>
		/// Initializes a new instance of the SerialTrack class.
		/// </summary>
		public SerialTrack()
		{
		}
	
		/// <summary>
		/// Raised after each setter stores its value; a ShallowCopy shares these handlers with the
		/// original.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Does nothing when no handler is attached; the sender is always this instance.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
		}
		
		/// <summary>
		/// The CA2214 suppression on each property affects only code analysis.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public long SerialTrackID
		{
			get { return _SerialTrackID; }
			set
			{
				_SerialTrackID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("SerialTrackID"));
			}
		}
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public int CompanyID
		{
			get { return _CompanyID; }
			set
			{
				_CompanyID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("CompanyID"));
			}
		}
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public int StoreID
		{
			get { return _StoreID; }
			set
			{
				_StoreID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("StoreID"));
			}
		}
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public long ProductID
		{
			get { return _ProductID; }
			set
			{
				_ProductID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ProductID"));
			}
		}
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public string SerialNumber
		{
			get { return _SerialNumber; }
			set
			{
				_SerialNumber = value;
				OnPropertyChanged(new PropertyChangedEventArgs("SerialNumber"));
			}
		}
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public int VendorID
		{
			get { return _VendorID; }
			set
			{
				_VendorID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("VendorID"));
			}
		}
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public System.DateTime DateIn
		{
			get { return _DateIn; }
			set
			{
				_DateIn = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DateIn"));
			}
		}
		
		/// <summary>
		/// Setting CustomerID leaves the Customer reference as it was. While that reference is set,
		/// ConvertToModel takes the name from it, so after a change the name can come from the
		/// earlier customer.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public int? CustomerID
		{
			get { return _CustomerID; }
			set
			{
				_CustomerID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("CustomerID"));
			}
		}
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public System.DateTime? DateOut
		{
			get { return _DateOut; }
			set
			{
				_DateOut = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DateOut"));
			}
		}
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public int UpdateUserID
		{
			get { return _UpdateUserID; }
			set
			{
				_UpdateUserID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID"));
			}
		}
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public System.DateTime UpdateDateTime
		{
			get { return _UpdateDateTime; }
			set
			{
				_UpdateDateTime = value;
				OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime"));
			}
		}
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public string UpdateMachineName
		{
			get { return _UpdateMachineName; }
			set
			{
				_UpdateMachineName = value;
				OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName"));
			}
		}
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public bool Active
		{
			get { return _Active; }
			set
			{
				_Active = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Active"));
			}
		}
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public string Notes
		{
			get { return _Notes; }
			set
			{
				_Notes = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Notes"));
			}
		}
		
		/// <summary>
		/// Manufacturer and Department read through this reference; it is null until set or loaded,
		/// and they return empty text in that case.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public virtual Product Product
		{
			get { return _Product; }
			set
			{
				_Product = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Product"));
			}
		}
		
		/// <summary>
		/// Not created on demand; when it is null, ConvertToModel falls back to the CustomerName
		/// database lookup.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public virtual Customer Customer
		{
			get { return _Customer; }
			set
			{
				_Customer = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Customer"));
			}
		}
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public virtual ICollection<ReceivedSerialItem> ReceivedSerialItems
		{
			// Like the other collections, created as an empty HashSet on first read so callers can
			// add without a null check, and that read raises no PropertyChanged. Null may be
			// assigned, but the next read replaces it with a new empty set.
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
		/// A plain reference like Product; VendorID is set separately, and nothing here keeps the
		/// two in step.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public virtual Vendor Vendor
		{
			get { return _Vendor; }
			set
			{
				_Vendor = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Vendor"));
			}
		}
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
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
		/// Virtual, as are the other navigation members, which lets Entity Framework proxies
		/// override them for lazy loading.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public virtual ICollection<ExternalSerialTrack> ExternalSerialTracks
		{
			get
			{
				if (_ExternalSerialTracks == null)
				{
					_ExternalSerialTracks = new HashSet<ExternalSerialTrack>();
				}
					
				return _ExternalSerialTracks;
			}
			set
			{
				_ExternalSerialTracks = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ExternalSerialTracks"));
			}
		}
	}
}
