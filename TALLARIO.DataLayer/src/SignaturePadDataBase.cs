/*
 * Holds the stored waiver text record: header, body and footer texts, a text type, a validity
 * period in days and the range waivers that refer to it. Every setter stores the value and raises
 * PropertyChanged through the private helper, even when the value is unchanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace TALLARIO.DataLayer
{	
	public partial class SignaturePadData: INotifyPropertyChanged, TALLARIO.DataLayer.Interfaces.IStandardFields, TALLARIO.DataLayer.Interfaces.ICompanyStore
	{
		private int _SignaturePadDataID;
		private int _CompanyID;
		private int _StoreID;
		/// <summary>
		/// TextType is free text; nothing in the class checks or interprets it.
		/// </summary>
		private string _TextType = string.Empty;
		/// <summary>
		/// The three texts start as string.Empty, so a new instance fails the whitespace checks in
		/// the validator until each one is set.
		/// </summary>
		private string _HeaderText = string.Empty;
		private string _BodyText = string.Empty;
		private string _FooterText = string.Empty;
		/// <summary>
		/// Defaults to 0, which the validator accepts; only negative values are reported.
		/// </summary>
		private int _NumberOfDaysValid;
		private int _UpdateUserID;
		private System.DateTime _UpdateDateTime;
		private string _UpdateMachineName = string.Empty;
		private bool _Active;
		private ICollection<RangeWaiver> _RangeWaivers;
	
		/// <summary>
		/// Initializes a new instance of the SignaturePadData class.
		/// </summary>
		public SignaturePadData()
		{
		}
	
		/// <summary>
		/// Raised after each setter stores its value, so a handler that reads the property sees the
		/// new value.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
        
        /// <summary>
        /// Skips the call when no handler is attached; the sender is always this instance.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
		}
		
		/// <summary>
		/// The CA2214 suppression attribute on each property affects only code analysis.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public int SignaturePadDataID
		{
			get { return _SignaturePadDataID; }
			set
			{
				_SignaturePadDataID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("SignaturePadDataID"));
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
		public string TextType
		{
			get { return _TextType; }
			set
			{
				_TextType = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TextType"));
			}
		}
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public string HeaderText
		{
			get { return _HeaderText; }
			set
			{
				_HeaderText = value;
				OnPropertyChanged(new PropertyChangedEventArgs("HeaderText"));
			}
		}
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public string BodyText
		{
			get { return _BodyText; }
			set
			{
				_BodyText = value;
				OnPropertyChanged(new PropertyChangedEventArgs("BodyText"));
			}
		}
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public string FooterText
		{
			get { return _FooterText; }
			set
			{
				_FooterText = value;
				OnPropertyChanged(new PropertyChangedEventArgs("FooterText"));
			}
		}
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public int NumberOfDaysValid
		{
			get { return _NumberOfDaysValid; }
			set
			{
				_NumberOfDaysValid = value;
				OnPropertyChanged(new PropertyChangedEventArgs("NumberOfDaysValid"));
			}
		}
		
		/// <summary>
		/// UpdateUserID, UpdateDateTime and UpdateMachineName are plain stored values; nothing in
		/// the class fills them in.
		/// </summary>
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
		
		/// <summary>
		/// A stored flag only; the validator and the text transforms ignore it.
		/// </summary>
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
		/// Created as an empty HashSet on first read so callers can add waivers without a null
		/// check, and that read raises no PropertyChanged. Null may be assigned, and the next read
		/// replaces it with a new empty set. Being virtual lets Entity Framework proxies override
		/// it for lazy loading.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public virtual ICollection<RangeWaiver> RangeWaivers
		{
			get
			{
				if (_RangeWaivers == null)
				{
					_RangeWaivers = new HashSet<RangeWaiver>();
				}
					
				return _RangeWaivers;
			}
			set
			{
				_RangeWaivers = value;
				OnPropertyChanged(new PropertyChangedEventArgs("RangeWaivers"));
			}
		}
	}
}
