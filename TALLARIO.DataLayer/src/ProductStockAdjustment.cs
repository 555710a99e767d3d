/*
 * Holds one stock-count adjustment for a product at a company store: the quantity on the books
 * against the quantity counted, the value on hand, costs, the verifying employee and a reason for
 * any discrepancy. Every property setter stores its value and raises PropertyChanged with the
 * property's name. The Created and Updated audit properties keep their own fields and also copy
 * each value into UpdateDateTime, UpdateUserID or UpdateMachineName. Those standard fields
 * therefore always hold whichever audit value was assigned last. Employee, Product and
 * InventoryGroupProducts are virtual navigation properties to related entities.
 */
using TALLARIO.DataLayer.Interfaces;
using AxisBaseEntityModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace TALLARIO.DataLayer
{
    /// <summary>
    /// Implements both the create and the update audit interfaces on top of the standard fields;
    /// the audit properties below feed the standard ones instead of being kept apart from them.
    /// </summary>
    public class ProductStockAdjustment : DataLayerBase, IEntityAuditCreate, IEntityAuditUpdate, IStandardFields, ICompanyStore
    {
        private DateTime _createdDate;
        /// <summary>
        /// Setting CreatedDate also overwrites UpdateDateTime, so the order of assignment decides
        /// the result: setting UpdatedDate to noon and then CreatedDate to nine leaves
        /// UpdateDateTime at nine.
        /// </summary>
        public DateTime CreatedDate
        {
            get { return _createdDate; }
            set
            {
                // The backing field raises no notification itself; the only PropertyChanged comes
                // from the UpdateDateTime assignment on the next line, and it reports
                // "UpdateDateTime" rather than "CreatedDate".
                _createdDate = value;
                this.UpdateDateTime = value;
            }
        }

        private int _createdEmployeeId;
        /// <summary>
        /// Mirrors into UpdateUserID like the other audit setters, so whichever of
        /// CreatedEmployeeId and UpdatedEmployeeId is assigned last decides UpdateUserID.
        /// </summary>
        public int CreatedEmployeeId
        {
            get { return _createdEmployeeId; }
            set
            {
                _createdEmployeeId = value;
                this.UpdateUserID = value;
            }
        }

        private string _createdMachine;
        public string CreatedMachine
        {
            get { return _createdMachine; }
            set
            {
                _createdMachine = value;
                this.UpdateMachineName = value;
            }
        }

        private DateTime _updatedDate;
        /// <summary>
        /// Shares UpdateDateTime with CreatedDate, so setting this after CreatedDate makes
        /// UpdateDateTime the update date.
        /// </summary>
        public DateTime UpdatedDate
        {
            get { return _updatedDate; }
            set
            {
                _updatedDate = value;
                this.UpdateDateTime = value;
            }
        }

        private int _updatedEmployeeId;
        public int UpdatedEmployeeId
        {
            get { return _updatedEmployeeId; }
            set
            {
                _updatedEmployeeId = value;
                this.UpdateUserID = value;
            }
        }

        private string _updatedMachine;
        public string UpdatedMachine
        {
            get { return _updatedMachine; }
            set
            {
                _updatedMachine = value;
                this.UpdateMachineName = value;
            }
        }

        /// <summary>
        /// Both strings start empty rather than null, so their getters return an empty string until
        /// a value is assigned; an explicit null assignment is still stored as null.
        /// </summary>
        private string _StockDiscrepancyReason = string.Empty;
        private string _UpdateMachineName = string.Empty;

		public ProductStockAdjustment() { }

		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Raises PropertyChanged only when at least one handler is attached; with no handlers a
		/// property change is just a field write.
		/// </summary>
		private void OnPropertyChanged(PropertyChangedEventArgs e)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, e);
			}
		}
		// primary key
		private int _ProductStockAdjustmentID;
		public int ProductStockAdjustmentID
		{
			get
			{
				return _ProductStockAdjustmentID;
			}
			set
			{
				_ProductStockAdjustmentID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ProductStockAdjustmentID"));
			}
		}

		
		private int _CompanyID;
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

		
		private int _StoreID;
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

		
		private long _ProductID;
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

		
		private DateTime _DateStockTaken;
		public DateTime DateStockTaken
		{
			get
			{
				return _DateStockTaken;
			}
			set
			{
				_DateStockTaken = value;
				OnPropertyChanged(new PropertyChangedEventArgs("DateStockTaken"));
			}
		}

		
		private int _StockVerifiedByEmployeeID;
		public int StockVerifiedByEmployeeID
		{
			get
			{
				return _StockVerifiedByEmployeeID;
			}
			set
			{
				_StockVerifiedByEmployeeID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("StockVerifiedByEmployeeID"));
			}
		}

		
		/// <summary>
		/// QOHOnBooks and QOHActual are independent integers; nothing here derives one from the
		/// other, compares them or fills CostVariance from them.
		/// </summary>
		private int _QOHOnBooks;
		public int QOHOnBooks
		{
			get
			{
				return _QOHOnBooks;
			}
			set
			{
				_QOHOnBooks = value;
				OnPropertyChanged(new PropertyChangedEventArgs("QOHOnBooks"));
			}
		}

		
		private int _QOHActual;
		public int QOHActual
		{
			get
			{
				return _QOHActual;
			}
			set
			{
				_QOHActual = value;
				OnPropertyChanged(new PropertyChangedEventArgs("QOHActual"));
			}
		}

		
		private decimal _ValueOnHandOnStockTakingDate;
		public decimal ValueOnHandOnStockTakingDate
		{
			get
			{
				return _ValueOnHandOnStockTakingDate;
			}
			set
			{
				_ValueOnHandOnStockTakingDate = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ValueOnHandOnStockTakingDate"));
			}
		}

		
		public string StockDiscrepancyReason
		{
			get
			{
				return _StockDiscrepancyReason;
			}
			set
			{
				_StockDiscrepancyReason = value;
				OnPropertyChanged(new PropertyChangedEventArgs("StockDiscrepancyReason"));
			}
		}

		
		private int _UpdateUserID;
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

		
		private DateTime _UpdateDateTime;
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

		
		private bool _Active;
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

		
		/// <summary>
		/// Nullable, so a row can hold no variance at all, which is distinct from a variance of
		/// zero.
		/// </summary>
		private decimal? _CostVariance;
		public decimal? CostVariance
		{
			get
			{
				return _CostVariance;
			}
			set
			{
				_CostVariance = value;
				OnPropertyChanged(new PropertyChangedEventArgs("CostVariance"));
			}
		}

		
		private bool _IsCLXSent;
		public bool IsCLXSent
		{
			get
			{
				return _IsCLXSent;
			}
			set
			{
				_IsCLXSent = value;
				OnPropertyChanged(new PropertyChangedEventArgs("IsCLXSent"));
			}
		}

		
		private decimal _AverageCost;
		public decimal AverageCost
		{
			get
			{
				return _AverageCost;
			}
			set
			{
				_AverageCost = value;
				OnPropertyChanged(new PropertyChangedEventArgs("AverageCost"));
			}
		}

		
		private decimal _LastCost;
		public decimal LastCost
		{
			get
			{
				return _LastCost;
			}
			set
			{
				_LastCost = value;
				OnPropertyChanged(new PropertyChangedEventArgs("LastCost"));
			}
		}

		
		private Employee _Employee;
		/// <summary>
		/// Declared virtual so Entity Framework can override it for lazy loading; assigning it does
		/// not change any ID property.
		/// </summary>
		public virtual Employee Employee
		{
			get
			{
				return _Employee;
			}
			set
			{
				_Employee = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Employee"));
			}
		}

		
		private Product _Product;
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

		
		private ICollection<InventoryGroupProduct> _InventoryGroupProducts;
		public virtual ICollection<InventoryGroupProduct> InventoryGroupProducts
		{
			get
			{
				// Created on first read, so the getter never returns null even on a new entity;
				// building the empty set raises no PropertyChanged, and assigning null makes the
				// next read create a fresh empty set.
				if (_InventoryGroupProducts == null)
				{
					_InventoryGroupProducts = new System.Collections.Generic.HashSet<InventoryGroupProduct>();
				}
				return _InventoryGroupProducts;
			}
			set
			{
				_InventoryGroupProducts = value;
				OnPropertyChanged(new PropertyChangedEventArgs("InventoryGroupProducts"));
			}
		}

	}
}
