namespace TALLARIO.DataLayer
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// DataLayer entity class ProductSell - table ProductSell.
	/// </summary>
	public class ProductSell: DataLayerBase, TALLARIO.DataLayer.Interfaces.IStandardFields, TALLARIO.DataLayer.Interfaces.ICompanyStore	{
		public ProductSell()
		{
		}

		#region Data members

		
		private int _ProductSellID;
		private int _CompanyID;
		private int _StoreID;
		private long _ProductID;
		private long _SellProductID;
		private int _SellQty;
		private byte _SellType;
		private int _UpdateUserID;
		private DateTime _UpdateDateTime;
		private string _UpdateMachineName = string.Empty;
		private bool _Active;
		private int? _SuggestedPriority;
		#endregion
	
		#region Navigation members

		private Product _Product;
		private Product _Product1;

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



		public int ProductSellID
		{
			get
			{
				return _ProductSellID;
			}
			set
			{
				_ProductSellID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ProductSellID"));  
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
		public long SellProductID
		{
			get
			{
				return _SellProductID;
			}
			set
			{
				_SellProductID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("SellProductID"));  
			}
		}
		public int SellQty
		{
			get
			{
				return _SellQty;
			}
			set
			{
				_SellQty = value;
				OnPropertyChanged(new PropertyChangedEventArgs("SellQty"));  
			}
		}
		public byte SellType
		{
			get
			{
				return _SellType;
			}
			set
			{
				_SellType = value;
				OnPropertyChanged(new PropertyChangedEventArgs("SellType"));  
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
		public int? SuggestedPriority
		{
			get
			{
				return _SuggestedPriority;
			}
			set
			{
				_SuggestedPriority = value;
				OnPropertyChanged(new PropertyChangedEventArgs("SuggestedPriority"));  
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

		public virtual Product Product1
		{
			get
			{
				return _Product1;
			}
			set
			{
				_Product1 = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Product1"));
			}
		}

		#endregion Public properties

	}

}
