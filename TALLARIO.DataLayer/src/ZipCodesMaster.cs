/*
 * Holds one row of postal-code reference data in memory: identifiers for the record, its company
 * and store, text fields for place, county, state, area code and time zone, nullable decimals for
 * UTC, Latitude and Longitude, and audit fields for the last update. Each public property reads
 * and writes its own private backing field. Each setter stores the value first and only then calls
 * OnPropertyChanged with the property's name, so a handler that reads the property back sees the
 * new value. No setter validates, trims or compares, so assigning the same value twice raises the
 * event twice.
 */
using System;
using System.ComponentModel.DataAnnotations;
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
	/// <summary>
	/// Object representation of the ZipCodesMaster table.
	/// </summary>
	public class ZipCodesMaster : DataLayerBase, IStandardFields, ICompanyStore
	{
	    /// <summary>
	    /// Default constructor for the ZipCodesMaster table.
	    /// </summary>
		public ZipCodesMaster()
		{
		}

		#region Change Notification

        /// <summary>
        /// Event that is fired when a property in this class is changed
        /// </summary>
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Event that is fired when a property in this class is changed
        /// </summary>
		private void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs e)
		{
			// The event is raised with this instance as sender. When nothing has subscribed, the
			// event is null and the call is skipped, so setters behave the same with or without
			// listeners. Handlers run synchronously inside the setter. An exception thrown by a
			// handler therefore leaves the property assignment after the backing field has already
			// changed.
			if (PropertyChanged != null) PropertyChanged.Invoke(this, e);
		}

		#endregion

		#region Property Accessors

		#region ZipCodesMasterID

        /// <summary>
        /// Property representing the ZipCodesMasterID column of the ZipCodesMaster table.
        /// </summary>
		private int _ZipCodesMasterID;
        /// <summary>
        /// Property representing the ZipCodesMasterID column of the ZipCodesMaster table.
        /// </summary>
		public int ZipCodesMasterID
		{
			// Returns 0 on a new instance until a value is assigned, because int fields start at
			// zero. Nothing in this class generates, increments or checks the identifier.
			get
			{
				return _ZipCodesMasterID;
			}
			set
			{
				_ZipCodesMasterID = value;
				// The event argument names the property with a string literal, as every setter in
				// the class does. Renaming the property without changing this text makes listeners
				// receive a name that matches no property.
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ZipCodesMasterID"));
				
			}
		}

		#endregion

		#region CompanyID

        /// <summary>
        /// Property representing the CompanyID column of the ZipCodesMaster table.
        /// </summary>
		private int _CompanyID;
        /// <summary>
        /// Property representing the CompanyID column of the ZipCodesMaster table.
        /// </summary>
		public int CompanyID
		{
			// A plain int with no range check, so zero or negative values are stored as given.
			get
			{
				return _CompanyID;
			}
			set
			{
				_CompanyID = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CompanyID"));
				
			}
		}

		#endregion

		#region StoreID

        /// <summary>
        /// Property representing the StoreID column of the ZipCodesMaster table.
        /// </summary>
		private int _StoreID;
        /// <summary>
        /// Property representing the StoreID column of the ZipCodesMaster table.
        /// </summary>
		public int StoreID
		{
			// Stored independently of CompanyID; nothing here checks that the store and company
			// values belong together.
			get
			{
				return _StoreID;
			}
			set
			{
				_StoreID = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("StoreID"));
				
			}
		}

		#endregion

		#region PostalCode

        /// <summary>
        /// Property representing the PostalCode column of the ZipCodesMaster table.
        /// </summary>
		private string _PostalCode= string.Empty ;
        /// <summary>
        /// Property representing the PostalCode column of the ZipCodesMaster table.
        /// </summary>
		public string PostalCode
		{
			// Returns string.Empty, not null, on a fresh instance. Once null is assigned, the
			// getter returns null, so callers that trim or compare must allow for both.
			get
			{
				return _PostalCode;
			}
			set
			{
				// The text is kept exactly as assigned, with no format, length or padding rule, so
				// a code with leading zeros keeps them.
				_PostalCode = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PostalCode"));
				
			}
		}

		#endregion

		#region CodeType

        /// <summary>
        /// Property representing the CodeType column of the ZipCodesMaster table.
        /// </summary>
        private string _CodeType = string.Empty;
        /// <summary>
        /// Property representing the CodeType column of the ZipCodesMaster table.
        /// </summary>
        public string CodeType
        {
            // Starts as string.Empty like the other text columns, and accepts any string,
            // including null.
            get
            {
                return _CodeType;
            }
            set
            {
                _CodeType = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CodeType"));
                
            }
        }

		#endregion

		#region CityName

        /// <summary>
        /// Property representing the CityName column of the ZipCodesMaster table.
        /// </summary>
        private string _CityName = string.Empty;
        /// <summary>
        /// Property representing the CityName column of the ZipCodesMaster table.
        /// </summary>
        public string CityName
        {
            // Stored verbatim; no casing or whitespace is normalised, so two instances can hold
            // the same place spelled differently.
            get
            {
                return _CityName;
            }
            set
            {
                _CityName = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CityName"));
                
            }
        }

		#endregion

		#region CityType

        /// <summary>
        /// Property representing the CityType column of the ZipCodesMaster table.
        /// </summary>
		private string _CityType= string.Empty ;
        /// <summary>
        /// Property representing the CityType column of the ZipCodesMaster table.
        /// </summary>
		public string CityType
		{
			// Starts as string.Empty. It is not tied to CityName, so either can change without the
			// other.
			get
			{
				return _CityType;
			}
			set
			{
				_CityType = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CityType"));
				
			}
		}

		#endregion

		#region CountyName

        /// <summary>
        /// Property representing the CountyName column of the ZipCodesMaster table.
        /// </summary>
		private string _CountyName= string.Empty ;
        /// <summary>
        /// Property representing the CountyName column of the ZipCodesMaster table.
        /// </summary>
		public string CountyName
		{
			// Any string is accepted and kept as given, with string.Empty as the starting value.
			get
			{
				return _CountyName;
			}
			set
			{
				_CountyName = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CountyName"));
				
			}
		}

		#endregion

		#region CountyFIPS

        /// <summary>
        /// Property representing the CountyFIPS column of the ZipCodesMaster table.
        /// </summary>
		private string _CountyFIPS= string.Empty ;
        /// <summary>
        /// Property representing the CountyFIPS column of the ZipCodesMaster table.
        /// </summary>
		public string CountyFIPS
		{
			// Held as a string rather than a number, so any leading zeros in the assigned text are
			// preserved.
			get
			{
				return _CountyFIPS;
			}
			set
			{
				_CountyFIPS = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CountyFIPS"));
				
			}
		}

		#endregion

		#region StateName

        /// <summary>
        /// Property representing the StateName column of the ZipCodesMaster table.
        /// </summary>
		private string _StateName= string.Empty ;
        /// <summary>
        /// Property representing the StateName column of the ZipCodesMaster table.
        /// </summary>
		public string StateName
		{
			// Starts as string.Empty. Nothing keeps it consistent with StateCode or StateFIPS;
			// each is set on its own.
			get
			{
				return _StateName;
			}
			set
			{
				_StateName = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("StateName"));
				
			}
		}

		#endregion

		#region StateCode

        /// <summary>
        /// Property representing the StateCode column of the ZipCodesMaster table.
        /// </summary>
		private string _StateCode= string.Empty ;
        /// <summary>
        /// Property representing the StateCode column of the ZipCodesMaster table.
        /// </summary>
		public string StateCode
		{
			// Stored as assigned, with no length or case check.
			get
			{
				return _StateCode;
			}
			set
			{
				_StateCode = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("StateCode"));
				
			}
		}

		#endregion

		#region StateFIPS

        /// <summary>
        /// Property representing the StateFIPS column of the ZipCodesMaster table.
        /// </summary>
		private string _StateFIPS= string.Empty ;
        /// <summary>
        /// Property representing the StateFIPS column of the ZipCodesMaster table.
        /// </summary>
		public string StateFIPS
		{
			// Like CountyFIPS, kept as text, so leading zeros survive exactly as assigned.
			get
			{
				return _StateFIPS;
			}
			set
			{
				_StateFIPS = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("StateFIPS"));
				
			}
		}

		#endregion

		#region MSACode

        /// <summary>
        /// Property representing the MSACode column of the ZipCodesMaster table.
        /// </summary>
		private string _MSACode= string.Empty ;
        /// <summary>
        /// Property representing the MSACode column of the ZipCodesMaster table.
        /// </summary>
		public string MSACode
		{
			// Starts as string.Empty and accepts any string without validation.
			get
			{
				return _MSACode;
			}
			set
			{
				_MSACode = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("MSACode"));
				
			}
		}

		#endregion

		#region AreaCode

        /// <summary>
        /// Property representing the AreaCode column of the ZipCodesMaster table.
        /// </summary>
		private string _AreaCode= string.Empty ;
        /// <summary>
        /// Property representing the AreaCode column of the ZipCodesMaster table.
        /// </summary>
		public string AreaCode
		{
			// Kept as text, so a value with leading zeros or separators is returned unchanged.
			get
			{
				return _AreaCode;
			}
			set
			{
				_AreaCode = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("AreaCode"));
				
			}
		}

		#endregion

		#region TimeZone

        /// <summary>
        /// Property representing the TimeZone column of the ZipCodesMaster table.
        /// </summary>
		private string _TimeZone= string.Empty ;
        /// <summary>
        /// Property representing the TimeZone column of the ZipCodesMaster table.
        /// </summary>
		public string TimeZone
		{
			// A free-form string. Nothing links it to UTC or DSTInd, so the three can disagree if
			// only one is updated.
			get
			{
				return _TimeZone;
			}
			set
			{
				_TimeZone = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TimeZone"));
				
			}
		}

		#endregion

		#region UTC

        /// <summary>
        /// Property representing the UTC column of the ZipCodesMaster table.
        /// </summary>
		private decimal? _UTC;
        /// <summary>
        /// Property representing the UTC column of the ZipCodesMaster table.
        /// </summary>
		public decimal? UTC
		{
			// Nullable, so it reads null on a new instance. Callers need HasValue or a default
			// before doing arithmetic with it.
			get
			{
				return _UTC;
			}
			set
			{
				// A decimal holds fractional values exactly, so a value such as 2.25 comes back as
				// 2.25 with no binary rounding.
				_UTC = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UTC"));
				
			}
		}

		#endregion

		#region DSTInd

        /// <summary>
        /// Property representing the DSTInd column of the ZipCodesMaster table.
        /// </summary>
		private string _DSTInd= string.Empty ;
        /// <summary>
        /// Property representing the DSTInd column of the ZipCodesMaster table.
        /// </summary>
		public string DSTInd
		{
			// A string that starts empty. Nothing here interprets its content or restricts it to
			// particular values.
			get
			{
				return _DSTInd;
			}
			set
			{
				_DSTInd = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DSTInd"));
				
			}
		}

		#endregion

		#region Latitude

        /// <summary>
        /// Property representing the Latitude column of the ZipCodesMaster table.
        /// </summary>
		private decimal? _Latitude;
        /// <summary>
        /// Property representing the Latitude column of the ZipCodesMaster table.
        /// </summary>
		public decimal? Latitude
		{
			// Nullable decimal, null until assigned. No range check is made, so any decimal value
			// is accepted.
			get
			{
				return _Latitude;
			}
			set
			{
				_Latitude = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Latitude"));
				
			}
		}

		#endregion

		#region Longitude

        /// <summary>
        /// Property representing the Longitude column of the ZipCodesMaster table.
        /// </summary>
		private decimal? _Longitude;
        /// <summary>
        /// Property representing the Longitude column of the ZipCodesMaster table.
        /// </summary>
		public decimal? Longitude
		{
			// Set independently of Latitude, so an instance can hold one coordinate while the
			// other is still null.
			get
			{
				return _Longitude;
			}
			set
			{
				_Longitude = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Longitude"));
				
			}
		}

		#endregion

		#region UpdateUserID

        /// <summary>
        /// Property representing the UpdateUserID column of the ZipCodesMaster table.
        /// </summary>
		private int _UpdateUserID;
        /// <summary>
        /// Property representing the UpdateUserID column of the ZipCodesMaster table.
        /// </summary>
		public int UpdateUserID
		{
			// Starts at 0. Nothing in this class fills it automatically, so it holds only what a
			// caller assigns.
			get
			{
				return _UpdateUserID;
			}
			set
			{
				_UpdateUserID = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UpdateUserID"));
				
			}
		}

		#endregion

		#region UpdateDateTime

        /// <summary>
        /// Property representing the UpdateDateTime column of the ZipCodesMaster table.
        /// </summary>
		private DateTime _UpdateDateTime;
        /// <summary>
        /// Property representing the UpdateDateTime column of the ZipCodesMaster table.
        /// </summary>
		public DateTime UpdateDateTime
		{
			// A non-nullable DateTime, so an instance whose update time was never set returns
			// DateTime.MinValue rather than null.
			get
			{
				return _UpdateDateTime;
			}
			set
			{
				_UpdateDateTime = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UpdateDateTime"));
				
			}
		}

		#endregion

		#region UpdateMachineName

        /// <summary>
        /// Property representing the UpdateMachineName column of the ZipCodesMaster table.
        /// </summary>
        private string _UpdateMachineName = string.Empty;
        /// <summary>
        /// Property representing the UpdateMachineName column of the ZipCodesMaster table.
        /// </summary>
        public string UpdateMachineName
        {
            // Starts as string.Empty and is stored as given; no machine name is looked up here.
            get
            {
                return _UpdateMachineName;
            }
            set
            {
                _UpdateMachineName = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UpdateMachineName"));
                
            }
        }

		#endregion

		#region Active

        /// <summary>
        /// Property representing the Active column of the ZipCodesMaster table.
        /// </summary>
		private bool _Active;
        /// <summary>
        /// Property representing the Active column of the ZipCodesMaster table.
        /// </summary>
		public bool Active
		{
			// bool defaults to false, so a new instance reads as inactive until Active is set to
			// true.
			get
			{
				return _Active;
			}
			set
			{
				_Active = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Active"));
				
			}
		}

		#endregion

		#endregion

	}
}
