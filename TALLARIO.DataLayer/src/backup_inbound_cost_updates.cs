/*
 * Keeps one row of cost data for an inbound firearm: its transaction and inventory numbers, Cost
 * and MarketValue, an InStore text value, and the standard update fields. Each setter stores its
 * value and raises PropertyChanged with its own name. It carries no related collections and does
 * not declare the IStandardFields or ICompanyStore interfaces, even though it has the same
 * CompanyID, StoreID and update fields.
 */
namespace TALLARIO.DataLayer
{
    using System;
    using System.ComponentModel;

	public class backup_inbound_cost_updates : DataLayerBase
	{
		public event PropertyChangedEventHandler PropertyChanged;

		private void OnPropertyChanged(PropertyChangedEventArgs e)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, e);
		}

		#region Properties

		/// <summary>
		/// A long key; TransactionNumber is also a long, while InventoryNumber is an int, so values
		/// copied between them must fit the narrower type.
		/// </summary>
		private long _InboundFirearmID;
		public long InboundFirearmID
		{
			get { return _InboundFirearmID; }
			set { 
				_InboundFirearmID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("InboundFirearmID"));
				}
		}

		private int _CompanyID;
		public int CompanyID
		{
			get { return _CompanyID; }
			set { 
				_CompanyID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("CompanyID"));
				}
		}

		private int _StoreID;
		public int StoreID
		{
			get { return _StoreID; }
			set { 
				_StoreID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("StoreID"));
				}
		}

		private long _TransactionNumber;
		public long TransactionNumber
		{
			get { return _TransactionNumber; }
			set { 
				_TransactionNumber = value;
				OnPropertyChanged(new PropertyChangedEventArgs("TransactionNumber"));
				}
		}

		private int _InventoryNumber;
		public int InventoryNumber
		{
			get { return _InventoryNumber; }
			set { 
				_InventoryNumber = value;
				OnPropertyChanged(new PropertyChangedEventArgs("InventoryNumber"));
				}
		}

		/// <summary>
		/// Cost and MarketValue are decimal so money amounts stay exact, for example 0.10 plus 0.20
		/// gives exactly 0.30, which double would not; both start at zero.
		/// </summary>
		private decimal _Cost;
		public decimal Cost
		{
			get { return _Cost; }
			set { 
				_Cost = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Cost"));
				}
		}

		private decimal _MarketValue;
		public decimal MarketValue
		{
			get { return _MarketValue; }
			set { 
				_MarketValue = value;
				OnPropertyChanged(new PropertyChangedEventArgs("MarketValue"));
				}
		}

		/// <summary>
		/// Text rather than a bool, so any string is accepted; it starts empty.
		/// </summary>
		private string _InStore = string.Empty;
		public string InStore
		{
			get { return _InStore; }
			set { 
				_InStore = value;
				OnPropertyChanged(new PropertyChangedEventArgs("InStore"));
				}
		}

		private int _UpdateUserID;
		public int UpdateUserID
		{
			get { return _UpdateUserID; }
			set { 
				_UpdateUserID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID"));
				}
		}

		private DateTime _UpdateDateTime;
		public DateTime UpdateDateTime
		{
			get { return _UpdateDateTime; }
			set { 
				_UpdateDateTime = value;
				OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime"));
				}
		}

		private string _UpdateMachineName = string.Empty;
		public string UpdateMachineName
		{
			get { return _UpdateMachineName; }
			set { 
				_UpdateMachineName = value;
				OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName"));
				}
		}

		private bool _Active;
		public bool Active
		{
			get { return _Active; }
			set { 
				_Active = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Active"));
				}
		}

		#endregion
	}
}
