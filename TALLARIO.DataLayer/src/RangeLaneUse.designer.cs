namespace TALLARIO.DataLayer
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// DataLayer entity class RangeLaneUse - table RangeLaneUse.
	/// </summary>
	public class RangeLaneUse: DataLayerBase, TALLARIO.DataLayer.Interfaces.IStandardFields, TALLARIO.DataLayer.Interfaces.ICompanyStore	{
		public RangeLaneUse()
		{
		}

		#region Data members

		
		private int _RangeLaneUseID;
		private int _CompanyID;
		private int _StoreID;
		private int _LaneNumber;
		private DateTime _LaneDate;
		private DateTime _DTStampOpen;
		private DateTime? _DTStampClose;
		private int _CustomerID;
		private long _ProductPurchaseID;
		private int _UpdateUserID;
		private DateTime _UpdateDateTime;
		private string _UpdateMachineName = string.Empty;
		private bool _Active;
		#endregion
	
		#region Navigation members

		private ProductPurchase _ProductPurchase;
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



		public int RangeLaneUseID
		{
			get
			{
				return _RangeLaneUseID;
			}
			set
			{
				_RangeLaneUseID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("RangeLaneUseID"));  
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
		public int LaneNumber
		{
			get
			{
				return _LaneNumber;
			}
			set
			{
				_LaneNumber = value;
				OnPropertyChanged(new PropertyChangedEventArgs("LaneNumber"));  
			}
		}
		public DateTime LaneDate
		{
			get
			{
				return _LaneDate;
			}
			set
			{
				_LaneDate = value;
				OnPropertyChanged(new PropertyChangedEventArgs("LaneDate"));  
			}
		}
		public DateTime DTStampOpen
		{
			get
			{
				return _DTStampOpen;
			}
			set
			{
				_DTStampOpen = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DTStampOpen"));  
			}
		}
		public DateTime? DTStampClose
		{
			get
			{
				return _DTStampClose;
			}
			set
			{
				_DTStampClose = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DTStampClose"));  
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
		public long ProductPurchaseID
		{
			get
			{
				return _ProductPurchaseID;
			}
			set
			{
				_ProductPurchaseID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ProductPurchaseID"));  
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
		public virtual ProductPurchase ProductPurchase
		{
			get
			{
				return _ProductPurchase;
			}
			set
			{
				_ProductPurchase = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ProductPurchase"));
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
