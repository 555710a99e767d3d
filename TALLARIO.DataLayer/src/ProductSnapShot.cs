/*
 * Holds one product stock snapshot row: identifiers for the snapshot, company and store, the
 * product's UPC and description as text, its Price, PhysicalQoH, ValueOnHand, MinLevel and
 * MaxLevel, an IsFirearm flag, and the time and machine of the last update. Each setter stores its
 * value and then raises PropertyChanged with the property's name. The values are independent of
 * each other. ValueOnHand is stored as assigned rather than computed here, and nothing checks that
 * MinLevel is at or below MaxLevel.
 */
using System;

namespace TALLARIO.DataLayer
{
	/// <summary>
	/// Object representation of the ProductSnapShot table.
	/// </summary>
	public class ProductSnapShot : DataLayerBase
	{
	    /// <summary>
	    /// Default constructor for the ProductSnapShot table.
	    /// </summary>
		public ProductSnapShot()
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
			// No handler means no call. With handlers, each one runs synchronously before the
			// setter returns.
			if (PropertyChanged != null) PropertyChanged.Invoke(this, e);
		}

		#endregion

		#region Property Accessors

		#region ProductSnapShotID

        /// <summary>
        /// Property representing the ProductSnapShotID column of the ProductSnapShot table.
        /// </summary>
		private long _ProductSnapShotID;
        /// <summary>
        /// Property representing the ProductSnapShotID column of the ProductSnapShot table.
        /// </summary>
		public long ProductSnapShotID
		{
			// A long identifier that reads 0 until assigned; nothing here generates it.
			get
			{
				return _ProductSnapShotID;
			}
			set
			{
				_ProductSnapShotID = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ProductSnapShotID"));
				
			}
		}

		#endregion

		#region CompanyID

        /// <summary>
        /// Property representing the CompanyID column of the ProductSnapShot table.
        /// </summary>
		private int _CompanyID;
        /// <summary>
        /// Property representing the CompanyID column of the ProductSnapShot table.
        /// </summary>
		public int CompanyID
		{
			// A plain int stored without a range check.
			get
			{
				return _CompanyID;
			}
			set
			{
				_CompanyID = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CompanyID"));
				
			}
		}

		#endregion

		#region StoreID

        /// <summary>
        /// Property representing the StoreID column of the ProductSnapShot table.
        /// </summary>
		private int _StoreID;
        /// <summary>
        /// Property representing the StoreID column of the ProductSnapShot table.
        /// </summary>
		public int StoreID
		{
			// Stored independently of CompanyID; no consistency between the two is enforced.
			get
			{
				return _StoreID;
			}
			set
			{
				_StoreID = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("StoreID"));
				
			}
		}

		#endregion

		#region ProductUPC

        /// <summary>
        /// Property representing the ProductUPC column of the ProductSnapShot table.
        /// </summary>
		private string _ProductUPC= string.Empty ;
        /// <summary>
        /// Property representing the ProductUPC column of the ProductSnapShot table.
        /// </summary>
		public string ProductUPC
		{
			// Held as text, so leading zeros in a code are kept exactly. It starts as
			// string.Empty, not null.
			get
			{
				return _ProductUPC;
			}
			set
			{
				_ProductUPC = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ProductUPC"));
				
			}
		}

		#endregion

		#region ProductDescription

        /// <summary>
        /// Property representing the ProductDescription column of the ProductSnapShot table.
        /// </summary>
		private string _ProductDescription= string.Empty ;
        /// <summary>
        /// Property representing the ProductDescription column of the ProductSnapShot table.
        /// </summary>
		public string ProductDescription
		{
			// Stored verbatim, with no length limit or trimming in this class.
			get
			{
				return _ProductDescription;
			}
			set
			{
				_ProductDescription = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ProductDescription"));
				
			}
		}

		#endregion

		#region Price

        /// <summary>
        /// Property representing the Price column of the ProductSnapShot table.
        /// </summary>
		private decimal _Price;
        /// <summary>
        /// Property representing the Price column of the ProductSnapShot table.
        /// </summary>
		public decimal Price
		{
			// A decimal that starts at 0. No sign check is made, so a negative price is stored as
			// given.
			get
			{
				return _Price;
			}
			set
			{
				_Price = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Price"));
				
			}
		}

		#endregion

		#region PhysicalQoH

        /// <summary>
        /// Property representing the PhysicalQoH column of the ProductSnapShot table.
        /// </summary>
		private int _PhysicalQoH;
        /// <summary>
        /// Property representing the PhysicalQoH column of the ProductSnapShot table.
        /// </summary>
		public int PhysicalQoH
		{
			// An int that accepts negative values, so a count below zero is kept rather than
			// rejected.
			get
			{
				return _PhysicalQoH;
			}
			set
			{
				_PhysicalQoH = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PhysicalQoH"));
				
			}
		}

		#endregion

		#region ValueOnHand

        /// <summary>
        /// Property representing the ValueOnHand column of the ProductSnapShot table.
        /// </summary>
		private decimal _ValueOnHand;
        /// <summary>
        /// Property representing the ValueOnHand column of the ProductSnapShot table.
        /// </summary>
		public decimal ValueOnHand
		{
			// Not derived from other fields. With Price 2.50 and PhysicalQoH 4, this still returns
			// whatever was last assigned, not 10.00, unless the caller sets it to that.
			get
			{
				return _ValueOnHand;
			}
			set
			{
				_ValueOnHand = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ValueOnHand"));
				
			}
		}

		#endregion

		#region MinLevel

        /// <summary>
        /// Property representing the MinLevel column of the ProductSnapShot table.
        /// </summary>
		private int _MinLevel;
        /// <summary>
        /// Property representing the MinLevel column of the ProductSnapShot table.
        /// </summary>
		public int MinLevel
		{
			// A plain int starting at 0, with no check against MaxLevel or PhysicalQoH.
			get
			{
				return _MinLevel;
			}
			set
			{
				_MinLevel = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("MinLevel"));
				
			}
		}

		#endregion

		#region MaxLevel

        /// <summary>
        /// Property representing the MaxLevel column of the ProductSnapShot table.
        /// </summary>
		private int _MaxLevel;
        /// <summary>
        /// Property representing the MaxLevel column of the ProductSnapShot table.
        /// </summary>
		public int MaxLevel
		{
			// Accepted as given even when smaller than MinLevel; for example, MinLevel 10 and
			// MaxLevel 5 are both stored.
			get
			{
				return _MaxLevel;
			}
			set
			{
				_MaxLevel = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("MaxLevel"));
				
			}
		}

		#endregion

		#region IsFirearm

        /// <summary>
        /// Property representing the IsFirearm column of the ProductSnapShot table.
        /// </summary>
		private bool _IsFirearm;
        /// <summary>
        /// Property representing the IsFirearm column of the ProductSnapShot table.
        /// </summary>
		public bool IsFirearm
		{
			// Defaults to false, so a snapshot reads as not a firearm until the flag is set.
			get
			{
				return _IsFirearm;
			}
			set
			{
				_IsFirearm = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsFirearm"));
				
			}
		}

		#endregion

		#region UpdateDateTime

        /// <summary>
        /// Property representing the UpdateDateTime column of the ProductSnapShot table.
        /// </summary>
		private DateTime _UpdateDateTime;
        /// <summary>
        /// Property representing the UpdateDateTime column of the ProductSnapShot table.
        /// </summary>
		public DateTime UpdateDateTime
		{
			// Reads DateTime.MinValue on an instance whose update time was never assigned.
			get
			{
				return _UpdateDateTime;
			}
			set
			{
				_UpdateDateTime = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UpdateDateTime"));
				
			}
		}

		#endregion

		#region UpdateMachineName

        /// <summary>
        /// Property representing the UpdateMachineName column of the ProductSnapShot table.
        /// </summary>
        private string _UpdateMachineName = string.Empty;
        /// <summary>
        /// Property representing the UpdateMachineName column of the ProductSnapShot table.
        /// </summary>
        public string UpdateMachineName
        {
            get
            {
                // Starts as string.Empty and returns exactly the text assigned.
                return _UpdateMachineName;
            }
            set
            {
                _UpdateMachineName = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UpdateMachineName"));
                
            }
        }

		#endregion

		#endregion

	}
}
