/*
 * Holds one range overage rule row: its id, the product it charges through (ProductID plus a
 * Product navigation object), Duration and GracePeriod as ints, the IsContinual and Active flags,
 * the store, and who last updated the row. Scalar and reference setters store the value and raise
 * PropertyChanged. LaneProducts is a collection that its getter creates on demand as an empty
 * HashSet, so callers can add to it without a null check. The code fixes no unit for Duration or
 * GracePeriod, and nothing relates one to the other.
 */
using System;
using System.Collections.Generic;

namespace TALLARIO.DataLayer
{
	/// <summary>
	/// Object representation of the RangeOverage table.
	/// </summary>
	public class RangeOverage : DataLayerBase
	{
	    /// <summary>
	    /// Default constructor for the RangeOverage table.
	    /// </summary>
		public RangeOverage()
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
			// Handlers are invoked only when at least one is attached, and they run before the
			// setter returns.
			if (PropertyChanged != null) PropertyChanged.Invoke(this, e);
		}

		#endregion

		#region Property Accessors

		#region RangeOverageID

        /// <summary>
        /// Property representing the RangeOverageID column of the RangeOverage table.
        /// </summary>
		private int _RangeOverageID;
        /// <summary>
        /// Property representing the RangeOverageID column of the RangeOverage table.
        /// </summary>
		public int RangeOverageID
		{
			get
			{
				// Reads 0 until assigned; nothing in the class generates or checks it.
				return _RangeOverageID;
			}
			set
			{
				_RangeOverageID = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("RangeOverageID"));
				
			}
		}

		#endregion

		#region ProductID

        /// <summary>
        /// Property representing the ProductID column of the RangeOverage table.
        /// </summary>
		private long _ProductID;
        /// <summary>
        /// Property representing the ProductID column of the RangeOverage table.
        /// </summary>
		public long ProductID
		{
			// A long that is independent of the Product navigation property. Assigning Product
			// does not change this number, and assigning this number does not load a Product.
			get
			{
				return _ProductID;
			}
			set
			{
				_ProductID = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ProductID"));
				
			}
		}

		#endregion

		#region Duration

        /// <summary>
        /// Property representing the Duration column of the RangeOverage table.
        /// </summary>
		private int _Duration;
        /// <summary>
        /// Property representing the Duration column of the RangeOverage table.
        /// </summary>
		public int Duration
		{
			// An int with no check, so zero or negative durations are stored as given.
			get
			{
				return _Duration;
			}
			set
			{
				_Duration = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Duration"));
				
			}
		}

		#endregion

		#region GracePeriod

        /// <summary>
        /// Property representing the GracePeriod column of the RangeOverage table.
        /// </summary>
		private int _GracePeriod;
        /// <summary>
        /// Property representing the GracePeriod column of the RangeOverage table.
        /// </summary>
		public int GracePeriod
		{
			// Stored without comparison to Duration, so a GracePeriod larger than Duration is
			// accepted.
			get
			{
				return _GracePeriod;
			}
			set
			{
				_GracePeriod = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("GracePeriod"));
				
			}
		}

		#endregion

		#region IsContinual

        /// <summary>
        /// Property representing the IsContinual column of the RangeOverage table.
        /// </summary>
		private bool _IsContinual;
        /// <summary>
        /// Property representing the IsContinual column of the RangeOverage table.
        /// </summary>
		public bool IsContinual
		{
			// Defaults to false on a new instance.
			get
			{
				return _IsContinual;
			}
			set
			{
				_IsContinual = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("IsContinual"));
				
			}
		}

		#endregion

		#region UpdateUserID

        /// <summary>
        /// Property representing the UpdateUserID column of the RangeOverage table.
        /// </summary>
		private int _UpdateUserID;
        /// <summary>
        /// Property representing the UpdateUserID column of the RangeOverage table.
        /// </summary>
		public int UpdateUserID
		{
			// Starts at 0 and holds only what a caller assigns.
			get
			{
				return _UpdateUserID;
			}
			set
			{
				_UpdateUserID = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UpdateUserID"));
				
			}
		}

		#endregion

		#region UpdateDateTime

        /// <summary>
        /// Property representing the UpdateDateTime column of the RangeOverage table.
        /// </summary>
		private DateTime _UpdateDateTime;
        /// <summary>
        /// Property representing the UpdateDateTime column of the RangeOverage table.
        /// </summary>
		public DateTime UpdateDateTime
		{
			get
			{
				// A non-nullable DateTime, so it returns DateTime.MinValue when never set.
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
        /// Property representing the UpdateMachineName column of the RangeOverage table.
        /// </summary>
        private string _UpdateMachineName = string.Empty;
        /// <summary>
        /// Property representing the UpdateMachineName column of the RangeOverage table.
        /// </summary>
        public string UpdateMachineName
        {
            get
            {
                // Starts as string.Empty and is stored without validation.
                return _UpdateMachineName;
            }
            set
            {
                _UpdateMachineName = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("UpdateMachineName"));
                
            }
        }

		#endregion

		#region Active

        /// <summary>
        /// Property representing the Active column of the RangeOverage table.
        /// </summary>
		private bool _Active;
        /// <summary>
        /// Property representing the Active column of the RangeOverage table.
        /// </summary>
		public bool Active
		{
			get
			{
				// A new instance reads as inactive, because bool defaults to false.
				return _Active;
			}
			set
			{
				_Active = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Active"));
				
			}
		}

		#endregion

		#region StoreID

        /// <summary>
        /// Property representing the StoreID column of the RangeOverage table.
        /// </summary>
		private int _StoreID;
        /// <summary>
        /// Property representing the StoreID column of the RangeOverage table.
        /// </summary>
		public int StoreID
		{
			get
			{
				// A plain int with no link to any store object in this class.
				return _StoreID;
			}
			set
			{
				_StoreID = value;
				OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("StoreID"));
				
			}
		}

		#endregion

		#region LaneProducts

        /// <summary>
        /// Property representing the child LaneProduct object(s) via RangeOverageID --> RangeOverageID
        /// </summary>
        private ICollection<LaneProduct> _LaneProducts;
        /// <summary>
        /// Property representing the child LaneProduct object(s) via RangeOverageID --> RangeOverageID
        /// </summary>
        public virtual ICollection<LaneProduct> LaneProducts
        {
            // The property is virtual so that Entity Framework can override it for lazy loading or
            // change tracking.
            get
            {
                // Creates an empty set on first read, so the getter does not return null. Creating
                // the set here does not raise PropertyChanged, because the reference is not
                // assigned through the setter.
                if (_LaneProducts == null)
                {
                    // A HashSet keeps each element once according to its Equals, so adding the
                    // same LaneProduct instance twice leaves a single entry.
                    _LaneProducts = new HashSet<LaneProduct>();
                }
                return _LaneProducts;
            }
            set
            {
                // Null is accepted and raises PropertyChanged; the next read replaces it with a
                // fresh empty HashSet. Assigning another ICollection keeps that object, so its own
                // duplicate rules apply instead of the HashSet's.
                _LaneProducts = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("LaneProducts"));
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
            // The property is virtual for Entity Framework proxies. On a plain instance, it is
            // null until assigned.
            get
            {
                return _Product;
            }
            set
            {
                // Assigning a Product does not update ProductID; the two are kept in step by the
                // caller.
                _Product = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Product"));
            }
        }

        #endregion

		#endregion

	}
}
