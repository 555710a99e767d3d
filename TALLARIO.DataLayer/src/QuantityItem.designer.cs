namespace TALLARIO.DataLayer
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// DataLayer entity class QuantityItem - table QuantityItem.
	/// </summary>
	public class QuantityItem: DataLayerBase, TALLARIO.DataLayer.Interfaces.IStandardFields, TALLARIO.DataLayer.Interfaces.ICompanyStore	{
		public QuantityItem()
		{
		}

		#region Data members

		
		private long _QuantityItemID;
		private int _CompanyID;
		private int _StoreID;
		private int _QuantityEventID;
		private long _ProductID;
		private int _UpdateUserID;
		private DateTime _UpdateDateTime;
		private string _UpdateMachineName = string.Empty;
		private bool _Active;
		private decimal _PercentageDiscount;
		private decimal _DollarDiscount;
		#endregion
	
		#region Navigation members

		private QuantityEvent _QuantityEvent;
		private Product _Product;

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



		public long QuantityItemID
		{
			get
			{
				return _QuantityItemID;
			}
			set
			{
				_QuantityItemID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("QuantityItemID"));  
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
		public int QuantityEventID
		{
			get
			{
				return _QuantityEventID;
			}
			set
			{
				_QuantityEventID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("QuantityEventID"));  
			}
		}
		public long ProductID
		{
			get
			{
				return _ProductID;
			}
			set
			{
				_ProductID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ProductID"));  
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
		public decimal PercentageDiscount
		{
			get
			{
				return _PercentageDiscount;
			}
			set
			{
				_PercentageDiscount = value;
				OnPropertyChanged(new PropertyChangedEventArgs("PercentageDiscount"));  
			}
		}
		public decimal DollarDiscount
		{
			get
			{
				return _DollarDiscount;
			}
			set
			{
				_DollarDiscount = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DollarDiscount"));  
			}
		}
		public virtual QuantityEvent QuantityEvent
		{
			get
			{
				return _QuantityEvent;
			}
			set
			{
				_QuantityEvent = value;
				OnPropertyChanged(new PropertyChangedEventArgs("QuantityEvent"));
			}
		}

		public virtual Product Product
		{
			get
			{
				return _Product;
			}
			set
			{
				_Product = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Product"));
			}
		}

		#endregion Public properties

	}

}
