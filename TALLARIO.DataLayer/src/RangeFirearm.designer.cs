namespace TALLARIO.DataLayer
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// DataLayer entity class RangeFirearm - table RangeFirearm.
	/// </summary>
	public class RangeFirearm: DataLayerBase, TALLARIO.DataLayer.Interfaces.IStandardFields, TALLARIO.DataLayer.Interfaces.ICompanyStore	{
		public RangeFirearm()
		{
		}

		#region Data members

		
		private int _RangeFirearmID;
		private int _CompanyID;
		private int _StoreID;
		private int _InventoryNumber;
		private decimal _RentalCost;
		private int _UpdateUserID;
		private DateTime _UpdateDateTime;
		private string _UpdateMachineName = string.Empty;
		private bool _Active;
		private DateTime? _LastDateServiced;
		#endregion
	
		#region Navigation members

		private FirearmInventory _FirearmInventory;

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



		public int RangeFirearmID
		{
			get
			{
				return _RangeFirearmID;
			}
			set
			{
				_RangeFirearmID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("RangeFirearmID"));  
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
		public decimal RentalCost
		{
			get
			{
				return _RentalCost;
			}
			set
			{
				_RentalCost = value;
				OnPropertyChanged(new PropertyChangedEventArgs("RentalCost"));  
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
		public DateTime? LastDateServiced
		{
			get
			{
				return _LastDateServiced;
			}
			set
			{
				_LastDateServiced = value;
				OnPropertyChanged(new PropertyChangedEventArgs("LastDateServiced"));  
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

		#endregion Public properties

	}

}
