/*
 * Holds one per-store daily sales summary: the Date and StoreID, TaxableSales, NonTaxableSales,
 * TaxExemptSales and COGS as decimals, and Transactions, ItemsSold and UniqueUPCs as int counts.
 * Every setter stores the value and raises PropertyChanged with the property's name. The class
 * only carries these figures and computes no total. A combined sales figure has to be added up by
 * the caller; for example, 100.00 + 40.00 + 10.00 gives 150.00 across the three sales properties.
 */
using System;

namespace TALLARIO.DataLayer
{
	/// <summary>
	/// Object representation of the RollupStoreDaily table.
	/// </summary>
	public class RollupStoreDaily : DataLayerBase
	{
	    /// <summary>
	    /// Default constructor for the RollupStoreDaily table.
	    /// </summary>
		public RollupStoreDaily()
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
			// Skipped with no subscribers; otherwise, each handler runs before the setter returns.
			if (PropertyChanged != null) PropertyChanged.Invoke(this, e);
		}

		#endregion

		#region Property Accessors

		#region Date

        /// <summary>
        /// Property representing the Date column of the RollupStoreDaily table.
        /// </summary>
		private DateTime _Date;
        /// <summary>
        /// Property representing the Date column of the RollupStoreDaily table.
        /// </summary>
		public DateTime Date
		{
			// A full DateTime, so any time of day that is assigned is kept; nothing strips it to
			// midnight.
			get
			{
				return _Date;
			}
			set
			{
				_Date = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Date"));
				
			}
		}

		#endregion

		#region StoreID

        /// <summary>
        /// Property representing the StoreID column of the RollupStoreDaily table.
        /// </summary>
		private int _StoreID;
        /// <summary>
        /// Property representing the StoreID column of the RollupStoreDaily table.
        /// </summary>
		public int StoreID
		{
			get
			{
				// A plain int stored without validation.
				return _StoreID;
			}
			set
			{
				_StoreID = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("StoreID"));
				
			}
		}

		#endregion

		#region TaxableSales

        /// <summary>
        /// Property representing the TaxableSales column of the RollupStoreDaily table.
        /// </summary>
		private decimal _TaxableSales;
        /// <summary>
        /// Property representing the TaxableSales column of the RollupStoreDaily table.
        /// </summary>
		public decimal TaxableSales
		{
			// A decimal that starts at 0 and accepts negative amounts.
			get
			{
				return _TaxableSales;
			}
			set
			{
				_TaxableSales = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TaxableSales"));
				
			}
		}

		#endregion

		#region NonTaxableSales

        /// <summary>
        /// Property representing the NonTaxableSales column of the RollupStoreDaily table.
        /// </summary>
		private decimal _NonTaxableSales;
        /// <summary>
        /// Property representing the NonTaxableSales column of the RollupStoreDaily table.
        /// </summary>
		public decimal NonTaxableSales
		{
			// Held separately from TaxableSales; no property here adds them together.
			get
			{
				return _NonTaxableSales;
			}
			set
			{
				_NonTaxableSales = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NonTaxableSales"));
				
			}
		}

		#endregion

		#region TaxExemptSales

        /// <summary>
        /// Property representing the TaxExemptSales column of the RollupStoreDaily table.
        /// </summary>
		private decimal _TaxExemptSales;
        /// <summary>
        /// Property representing the TaxExemptSales column of the RollupStoreDaily table.
        /// </summary>
		public decimal TaxExemptSales
		{
			get
			{
				// Starts at 0 and is stored exactly as assigned.
				return _TaxExemptSales;
			}
			set
			{
				_TaxExemptSales = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("TaxExemptSales"));
				
			}
		}

		#endregion

		#region COGS

        /// <summary>
        /// Property representing the COGS column of the RollupStoreDaily table.
        /// </summary>
		private decimal _COGS;
        /// <summary>
        /// Property representing the COGS column of the RollupStoreDaily table.
        /// </summary>
		public decimal COGS
		{
			// Not derived from the sales figures; it holds only what was assigned.
			get
			{
				return _COGS;
			}
			set
			{
				_COGS = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("COGS"));
				
			}
		}

		#endregion

		#region Transactions

        /// <summary>
        /// Property representing the Transactions column of the RollupStoreDaily table.
        /// </summary>
		private int _Transactions;
        /// <summary>
        /// Property representing the Transactions column of the RollupStoreDaily table.
        /// </summary>
		public int Transactions
		{
			// An int count with no lower bound enforced.
			get
			{
				return _Transactions;
			}
			set
			{
				_Transactions = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Transactions"));
				
			}
		}

		#endregion

		#region ItemsSold

        /// <summary>
        /// Property representing the ItemsSold column of the RollupStoreDaily table.
        /// </summary>
		private int _ItemsSold;
        /// <summary>
        /// Property representing the ItemsSold column of the RollupStoreDaily table.
        /// </summary>
		public int ItemsSold
		{
			// No check ties ItemsSold to Transactions; 3 transactions with 10 items, or 10 with 3,
			// are both stored as given.
			get
			{
				return _ItemsSold;
			}
			set
			{
				_ItemsSold = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ItemsSold"));
				
			}
		}

		#endregion

		#region UniqueUPCs

        /// <summary>
        /// Property representing the UniqueUPCs column of the RollupStoreDaily table.
        /// </summary>
		private int _UniqueUPCs;
        /// <summary>
        /// Property representing the UniqueUPCs column of the RollupStoreDaily table.
        /// </summary>
		public int UniqueUPCs
		{
			// The counts are independent, so UniqueUPCs can exceed ItemsSold without any error.
			get
			{
				return _UniqueUPCs;
			}
			set
			{
				_UniqueUPCs = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UniqueUPCs"));
				
			}
		}

		#endregion

		#endregion

	}
}
