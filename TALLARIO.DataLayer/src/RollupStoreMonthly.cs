/*
 * Holds one per-store monthly sales summary: SumMonth and StoreID, TaxableSales, NonTaxableSales,
 * TaxExemptSales and COGS as decimals, and Transactions, ItemsSold and UniqueUPCs as int counts,
 * matching the daily rollup's figures. Every setter stores its value and raises PropertyChanged
 * with the property's name. Nothing in this class sums daily rows into a month or checks that the
 * figures agree with each other.
 */
using System;

namespace TALLARIO.DataLayer
{
	/// <summary>
	/// Object representation of the RollupStoreMonthly table.
	/// </summary>
	public class RollupStoreMonthly : DataLayerBase
	{
	    /// <summary>
	    /// Default constructor for the RollupStoreMonthly table.
	    /// </summary>
		public RollupStoreMonthly()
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
			// Called handlers run synchronously, and none are called when the event has no
			// subscribers.
			if (PropertyChanged != null) PropertyChanged.Invoke(this, e);
		}

		#endregion

		#region Property Accessors

		#region SumMonth

        /// <summary>
        /// Property representing the SumMonth column of the RollupStoreMonthly table.
        /// </summary>
		private DateTime _SumMonth;
        /// <summary>
        /// Property representing the SumMonth column of the RollupStoreMonthly table.
        /// </summary>
		public DateTime SumMonth
		{
			// A full DateTime is stored. Nothing here rounds it to the first day of a month, so
			// two instances for the same month can differ by day or time.
			get
			{
				return _SumMonth;
			}
			set
			{
				_SumMonth = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SumMonth"));
				
			}
		}

		#endregion

		#region StoreID

        /// <summary>
        /// Property representing the StoreID column of the RollupStoreMonthly table.
        /// </summary>
		private int _StoreID;
        /// <summary>
        /// Property representing the StoreID column of the RollupStoreMonthly table.
        /// </summary>
		public int StoreID
		{
			get
			{
				// A plain int stored as given.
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
        /// Property representing the TaxableSales column of the RollupStoreMonthly table.
        /// </summary>
		private decimal _TaxableSales;
        /// <summary>
        /// Property representing the TaxableSales column of the RollupStoreMonthly table.
        /// </summary>
		public decimal TaxableSales
		{
			get
			{
				// A decimal starting at 0, accepting any value, including negatives.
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
        /// Property representing the NonTaxableSales column of the RollupStoreMonthly table.
        /// </summary>
		private decimal _NonTaxableSales;
        /// <summary>
        /// Property representing the NonTaxableSales column of the RollupStoreMonthly table.
        /// </summary>
		public decimal NonTaxableSales
		{
			get
			{
				// Held separately from the other sales figures; no total is formed here.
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
        /// Property representing the TaxExemptSales column of the RollupStoreMonthly table.
        /// </summary>
		private decimal _TaxExemptSales;
        /// <summary>
        /// Property representing the TaxExemptSales column of the RollupStoreMonthly table.
        /// </summary>
		public decimal TaxExemptSales
		{
			get
			{
				// Stored exactly as assigned, with no rounding.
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
        /// Property representing the COGS column of the RollupStoreMonthly table.
        /// </summary>
		private decimal _COGS;
        /// <summary>
        /// Property representing the COGS column of the RollupStoreMonthly table.
        /// </summary>
		public decimal COGS
		{
			get
			{
				// Not computed from the sales properties; it holds only the assigned value.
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
        /// Property representing the Transactions column of the RollupStoreMonthly table.
        /// </summary>
		private int _Transactions;
        /// <summary>
        /// Property representing the Transactions column of the RollupStoreMonthly table.
        /// </summary>
		public int Transactions
		{
			get
			{
				// An int count that reads 0 until set.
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
        /// Property representing the ItemsSold column of the RollupStoreMonthly table.
        /// </summary>
		private int _ItemsSold;
        /// <summary>
        /// Property representing the ItemsSold column of the RollupStoreMonthly table.
        /// </summary>
		public int ItemsSold
		{
			get
			{
				// Independent of Transactions; no ratio between the two is enforced.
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
        /// Property representing the UniqueUPCs column of the RollupStoreMonthly table.
        /// </summary>
		private int _UniqueUPCs;
        /// <summary>
        /// Property representing the UniqueUPCs column of the RollupStoreMonthly table.
        /// </summary>
		public int UniqueUPCs
		{
			get
			{
				// Accepts any int, so a value larger than ItemsSold is stored without error.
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
