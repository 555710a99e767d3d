namespace TALLARIO.DataLayer
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// DataLayer entity class RangePartyDetail - table RangePartyDetail.
	/// </summary>
	public class RangePartyDetail: DataLayerBase, TALLARIO.DataLayer.Interfaces.IStandardFields, TALLARIO.DataLayer.Interfaces.ICompanyStore	{
		public RangePartyDetail()
		{
		}

		#region Data members

		
		private long _RangePartyDetailID;
		private int _CompanyID;
		private int _StoreID;
		private long _RangePartyID;
		private int _CustomerID;
		private DateTime? _RangeStartTime;
		private DateTime? _RangeStopTime;
		private int _UpdateUserID;
		private DateTime _UpdateDateTime;
		private string _UpdateMachineName = string.Empty;
		private bool _Active;
		#endregion
	
		#region Navigation members

		private RangeParty _RangeParty;
		private Customer _Customer;

		#endregion Navigation members
		#region Event handling

		/// <summary>
		/// Public event to be triggered when a property value changed
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Trigger the PropertyChanged event
		/// </summary>
		/// <param name="e"></param>
		private void OnPropertyChanged(PropertyChangedEventArgs e)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, e);
			}
		}

		#endregion Event handling

		#region Public properties



		public long RangePartyDetailID
		{
			get
			{
				return _RangePartyDetailID;
			}
			set
			{
				_RangePartyDetailID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("RangePartyDetailID"));  
			}
		}
		public int CompanyID
		{
			get
			{
				return _CompanyID;
			}
			set
			{
				_CompanyID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("CompanyID"));  
			}
		}
		public int StoreID
		{
			get
			{
				return _StoreID;
			}
			set
			{
				_StoreID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("StoreID"));  
			}
		}
		public long RangePartyID
		{
			get
			{
				return _RangePartyID;
			}
			set
			{
				_RangePartyID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("RangePartyID"));  
			}
		}
		public int CustomerID
		{
			get
			{
				return _CustomerID;
			}
			set
			{
				_CustomerID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("CustomerID"));  
			}
		}
		public DateTime? RangeStartTime
		{
			get
			{
				return _RangeStartTime;
			}
			set
			{
				_RangeStartTime = value;
				OnPropertyChanged(new PropertyChangedEventArgs("RangeStartTime"));  
			}
		}
		public DateTime? RangeStopTime
		{
			get
			{
				return _RangeStopTime;
			}
			set
			{
				_RangeStopTime = value;
				OnPropertyChanged(new PropertyChangedEventArgs("RangeStopTime"));  
			}
		}
		public int UpdateUserID
		{
			get
			{
				return _UpdateUserID;
			}
			set
			{
				_UpdateUserID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID"));  
			}
		}
		public DateTime UpdateDateTime
		{
			get
			{
				return _UpdateDateTime;
			}
			set
			{
				_UpdateDateTime = value;
				OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime"));  
			}
		}
		public string UpdateMachineName
		{
			get
			{
				return _UpdateMachineName;
			}
			set
			{
				_UpdateMachineName = value;
				OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName"));  
			}
		}
		public bool Active
		{
			get
			{
				return _Active;
			}
			set
			{
				_Active = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Active"));  
			}
		}
		public virtual RangeParty RangeParty
		{
			get
			{
				return _RangeParty;
			}
			set
			{
				_RangeParty = value;
				OnPropertyChanged(new PropertyChangedEventArgs("RangeParty"));
			}
		}

		public virtual Customer Customer
		{
			get
			{
				return _Customer;
			}
			set
			{
				_Customer = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Customer"));
			}
		}

		#endregion Public properties

	}

}
