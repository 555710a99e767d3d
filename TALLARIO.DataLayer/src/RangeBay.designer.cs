namespace TALLARIO.DataLayer
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// DataLayer entity class RangeBay - table RangeBay.
	/// </summary>
	public class RangeBay: DataLayerBase, TALLARIO.DataLayer.Interfaces.IStandardFields, TALLARIO.DataLayer.Interfaces.ICompanyStore	{
		public RangeBay()
		{
		}

		#region Data members

		
		private int _RangeBayID;
		private int _CompanyID;
		private int _StoreID;
		private int _UpdateUserID;
		private DateTime _UpdateDateTime;
		private string _UpdateMachineName = string.Empty;
		private bool _Active;
		private string _BayName = string.Empty;
		private Guid _DataSyncKey;
		#endregion
	
		#region Navigation members
		private ICollection<RangeLane> _RangeLanes;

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



		public int RangeBayID
		{
			get
			{
				return _RangeBayID;
			}
			set
			{
				_RangeBayID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("RangeBayID"));  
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
		public string BayName
		{
			get
			{
				return _BayName;
			}
			set
			{
				_BayName = value;
				OnPropertyChanged(new PropertyChangedEventArgs("BayName"));  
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
		public Guid DataSyncKey
		{
			get
			{
				return _DataSyncKey;
			}
			set
			{
				_DataSyncKey = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DataSyncKey"));  
			}
		}
		public virtual ICollection<RangeLane> RangeLanes
		{
			get
			{
				if (_RangeLanes == null)
				{
					_RangeLanes = new HashSet<RangeLane>();
				}
				return _RangeLanes;
			}
			set
			{
				_RangeLanes = value;
				OnPropertyChanged(new PropertyChangedEventArgs("RangeLanes"));
			}
		}
		#endregion Public properties

	}

}
