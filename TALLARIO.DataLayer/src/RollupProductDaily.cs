/*
 * Holds one per-product, per-store rollup row covering BeginDate to EndDate: PhysicalQoH, AvgCost,
 * COGS and LastCost, together with ProductID and a Product navigation object. The class declares
 * no id property of its own. Each setter stores its value and raises PropertyChanged with the
 * property's name. None of the setters computes anything, validates the value or compares it with
 * another property, so every figure is exactly what a caller assigned.
 */
using System;

namespace TALLARIO.DataLayer
{
	/// <summary>
	/// Object representation of the RollupProductDaily table.
	/// </summary>
	public class RollupProductDaily : DataLayerBase
	{
	    /// <summary>
	    /// Default constructor for the RollupProductDaily table.
	    /// </summary>
		public RollupProductDaily()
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
			// Handlers are called only when some are attached, and they run synchronously inside
			// the setter.
			if (PropertyChanged != null) PropertyChanged.Invoke(this, e);
		}

		#endregion

		#region Property Accessors

		#region BeginDate

        /// <summary>
        /// Property representing the BeginDate column of the RollupProductDaily table.
        /// </summary>
		private DateTime _BeginDate;
        /// <summary>
        /// Property representing the BeginDate column of the RollupProductDaily table.
        /// </summary>
		public DateTime BeginDate
		{
			// Reads DateTime.MinValue until assigned. No check is made against EndDate.
			get
			{
				return _BeginDate;
			}
			set
			{
				_BeginDate = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("BeginDate"));
				
			}
		}

		#endregion

		#region ProductID

        /// <summary>
        /// Property representing the ProductID column of the RollupProductDaily table.
        /// </summary>
		private long _ProductID;
        /// <summary>
        /// Property representing the ProductID column of the RollupProductDaily table.
        /// </summary>
		public long ProductID
		{
			get
			{
				// Independent of the Product navigation property; setting either one leaves the
				// other as it was.
				return _ProductID;
			}
			set
			{
				_ProductID = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ProductID"));
				
			}
		}

		#endregion

		#region StoreID

        /// <summary>
        /// Property representing the StoreID column of the RollupProductDaily table.
        /// </summary>
		private int _StoreID;
        /// <summary>
        /// Property representing the StoreID column of the RollupProductDaily table.
        /// </summary>
		public int StoreID
		{
			get
			{
				// A plain int with no range check.
				return _StoreID;
			}
			set
			{
				_StoreID = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("StoreID"));
				
			}
		}

		#endregion

		#region PhysicalQoH

        /// <summary>
        /// Property representing the PhysicalQoH column of the RollupProductDaily table.
        /// </summary>
		private int _PhysicalQoH;
        /// <summary>
        /// Property representing the PhysicalQoH column of the RollupProductDaily table.
        /// </summary>
		public int PhysicalQoH
		{
			get
			{
				// An int that accepts negative values without complaint.
				return _PhysicalQoH;
			}
			set
			{
				_PhysicalQoH = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PhysicalQoH"));
				
			}
		}

		#endregion

		#region AvgCost

        /// <summary>
        /// Property representing the AvgCost column of the RollupProductDaily table.
        /// </summary>
		private decimal _AvgCost;
        /// <summary>
        /// Property representing the AvgCost column of the RollupProductDaily table.
        /// </summary>
		public decimal AvgCost
		{
			// Stored, not computed; nothing here derives it from COGS, LastCost or PhysicalQoH.
			get
			{
				return _AvgCost;
			}
			set
			{
				_AvgCost = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("AvgCost"));
				
			}
		}

		#endregion

		#region COGS

        /// <summary>
        /// Property representing the COGS column of the RollupProductDaily table.
        /// </summary>
		private decimal _COGS;
        /// <summary>
        /// Property representing the COGS column of the RollupProductDaily table.
        /// </summary>
		public decimal COGS
		{
			get
			{
				// A decimal starting at 0, held exactly as assigned.
				return _COGS;
			}
			set
			{
				_COGS = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("COGS"));
				
			}
		}

		#endregion

		#region EndDate

        /// <summary>
        /// Property representing the EndDate column of the RollupProductDaily table.
        /// </summary>
		private DateTime _EndDate;
        /// <summary>
        /// Property representing the EndDate column of the RollupProductDaily table.
        /// </summary>
		public DateTime EndDate
		{
			// Nothing checks EndDate against BeginDate, so an EndDate earlier than BeginDate is
			// kept as given.
			get
			{
				return _EndDate;
			}
			set
			{
				_EndDate = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("EndDate"));
				
			}
		}

		#endregion

		#region LastCost

        /// <summary>
        /// Property representing the LastCost column of the RollupProductDaily table.
        /// </summary>
		private decimal _LastCost;
        /// <summary>
        /// Property representing the LastCost column of the RollupProductDaily table.
        /// </summary>
		public decimal LastCost
		{
			get
			{
				// Independent of AvgCost; the two can hold any values relative to each other.
				return _LastCost;
			}
			set
			{
				_LastCost = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("LastCost"));
				
			}
		}

		#endregion

		#region Product

        /// <summary>
        /// Property representing the child Product object(s) via ProductID --> ProductID
        /// </summary>
        private Product _Product;
        /// <summary>
        /// Property representing the child Product object(s) via ProductID --> ProductID
        /// </summary>
        public virtual Product Product
        {
            // The property is virtual so that Entity Framework can supply a lazily loading proxy.
            // On a plain instance, it returns null until assigned.
            get
            {
                return _Product;
            }
            set
            {
                _Product = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Product"));
            }
        }

        #endregion

		#endregion

	}
}
