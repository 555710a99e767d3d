namespace TALLARIO.DataLayer
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Collections.Generic;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// DataLayer entity class RangeFirearmUse - table RangeFirearmUse.
	/// </summary>
	public class RangeFirearmUse: DataLayerBase, TALLARIO.DataLayer.Interfaces.IStandardFields, TALLARIO.DataLayer.Interfaces.ICompanyStore	{
		public RangeFirearmUse()
		{
		}

		#region Data members

		
		private int _RangeFirearmUseID;
		private int _CompanyID;
		private int _StoreID;
		private int _CustomerID;
		private DateTime _CheckedOut;
		private DateTime? _CheckedIn;
		private int _InventoryNumber;
		private int? _RoundsFired;
		private int _UpdateUserID;
		private DateTime _UpdateDateTime;
		private string _UpdateMachineName = string.Empty;
		private bool _Active;
		#endregion
	
		#region Navigation members

		private FirearmInventory _FirearmInventory;
		private Customer _Customer;
		private ICollection<ProductPurchase> _ProductPurchases;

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



		public int RangeFirearmUseID
		{
			get
			{
				return _RangeFirearmUseID;
			}
			set
			{
				_RangeFirearmUseID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("RangeFirearmUseID"));  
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
		public DateTime CheckedOut
		{
			get
			{
				return _CheckedOut;
			}
			set
			{
				_CheckedOut = value;
				OnPropertyChanged(new PropertyChangedEventArgs("CheckedOut"));  
			}
		}
		public DateTime? CheckedIn
		{
			get
			{
				return _CheckedIn;
			}
			set
			{
				_CheckedIn = value;
				OnPropertyChanged(new PropertyChangedEventArgs("CheckedIn"));  
			}
		}
		public int InventoryNumber
		{
			get
			{
				return _InventoryNumber;
			}
			set
			{
				_InventoryNumber = value;
				OnPropertyChanged(new PropertyChangedEventArgs("InventoryNumber"));  
			}
		}
		public int? RoundsFired
		{
			get
			{
				return _RoundsFired;
			}
			set
			{
				_RoundsFired = value;
				OnPropertyChanged(new PropertyChangedEventArgs("RoundsFired"));  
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
		public virtual FirearmInventory FirearmInventory
		{
			get
			{
				return _FirearmInventory;
			}
			set
			{
				_FirearmInventory = value;
				OnPropertyChanged(new PropertyChangedEventArgs("FirearmInventory"));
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

		public virtual ICollection<ProductPurchase> ProductPurchases
		{
			get
			{
				if (_ProductPurchases == null)
				{
					_ProductPurchases = new HashSet<ProductPurchase>();
				}
				return _ProductPurchases;
			}
			set
			{
				_ProductPurchases = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ProductPurchases"));
			}
		}
		#endregion Public properties

	}

}
