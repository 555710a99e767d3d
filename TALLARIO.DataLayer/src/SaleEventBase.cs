/*
 * Holds the stored fields of a sale event and its sale items. Each setter stores the value and
 * then raises PropertyChanged with the property's name. The private OnPropertyChanged helper is
 * also used by StartTime and EndTime in the other part of the class, so all change notices go
 * through one event. Setters raise the event even when the new value equals the old one.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace TALLARIO.DataLayer
{	
	public partial class SaleEvent: INotifyPropertyChanged, TALLARIO.DataLayer.Interfaces.IStandardFields, TALLARIO.DataLayer.Interfaces.ICompanyStore
	{
		private int _SaleEventID;
		private int _CompanyID;
		private int _StoreID;
		/// <summary>
		/// String fields start as string.Empty rather than null, so a new instance reads as empty
		/// text until set.
		/// </summary>
		private string _SaleName = string.Empty;
		private System.DateTime _StartDate;
		private System.DateTime _EndDate;
		private int _UpdateUserID;
		private System.DateTime _UpdateDateTime;
		private string _UpdateMachineName = string.Empty;
		private bool _Active;
		private ICollection<SaleItem> _SaleItems;
	
		/// <summary>
		/// Initializes a new instance of the SaleEvent class.
		/// </summary>
		public SaleEvent()
		{
		}
	
		/// <summary>
		/// Raised after the setter has stored its value, so a handler that reads the property sees
		/// the new value.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Invokes handlers with this instance as sender; with no handler attached, nothing
        /// happens.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
		}
		
		/// <summary>
		/// The CA2214 suppression on each property affects only code analysis, not run-time
		/// behaviour.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public int SaleEventID
		{
			get { return _SaleEventID; }
			set
			{
				_SaleEventID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("SaleEventID"));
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
		public string SaleName
		{
			get { return _SaleName; }
			set
			{
				_SaleName = value;
				OnPropertyChanged(new PropertyChangedEventArgs("SaleName"));
			}
		}
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public System.DateTime StartDate
		{
			get { return _StartDate; }
			set
			{
				_StartDate = value;
				OnPropertyChanged(new PropertyChangedEventArgs("StartDate"));
			}
		}
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public System.DateTime EndDate
		{
			get { return _EndDate; }
			set
			{
				_EndDate = value;
				OnPropertyChanged(new PropertyChangedEventArgs("EndDate"));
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
		
		/// <summary>
		/// UpdateUserID, UpdateDateTime and UpdateMachineName are plain stored values; nothing in
		/// the class fills them in.
		/// </summary>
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
		
		/// <summary>
		/// Created as an empty HashSet on first read, so callers can add items without a null
		/// check, and that read raises no PropertyChanged. Null may be assigned, and the next read
		/// replaces it with a new empty set. Being virtual lets Entity Framework proxies override
		/// it for lazy loading.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public virtual ICollection<SaleItem> SaleItems
		{
			get
			{
				if (_SaleItems == null)
				{
					_SaleItems = new HashSet<SaleItem>();
				}
					
				return _SaleItems;
			}
			set
			{
				_SaleItems = value;
				OnPropertyChanged(new PropertyChangedEventArgs("SaleItems"));
			}
		}
	}
}
