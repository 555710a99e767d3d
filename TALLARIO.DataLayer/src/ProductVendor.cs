/*
 * Stores the link between a product and one of its vendors at a company store: the vendor's part
 * number, pack quantity and units, quoted and last costs, lead times, priority and fill rate.
 * ConvertToEntity builds a new entity from a ProductVendorModel. UpdateEntity copies a model's
 * editable fields onto an existing entity. ConvertToAxisCommonModel maps an entity to a
 * ProductVendorCommonModel. Every setter stores its value and raises PropertyChanged with the
 * property's name, so UpdateEntity notifies attached handlers once per field it assigns.
 */
using AxisBusinessService.Model.DataModels;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Axis.Shared.Common;
using AxisCommonModel.Product;

namespace TALLARIO.DataLayer
{
	/// <summary>
	/// Unlike the other entities here, it declares no audit or company-store interfaces, and its
	/// UpdateUserID is a long.
	/// </summary>
	public class ProductVendor : DataLayerBase
	{
		private long _ProductVendorID;
		private int _CompanyID;
		private int _StoreID;
		private long _ProductID;
		private int _VendorID;
		private long _UpdateUserID;
		private DateTime _UpdateDateTime;
		private bool _Active;
		private int _PackageQuantity;
		private int _PackageUnits;
		private DateTime? _LastReceivedDate;
		private DateTime? _LastOrderDate;
		/// <summary>
		/// The nullable cost, lead-time, priority and fill-rate fields let a missing value stay
		/// distinct from zero.
		/// </summary>
		private decimal? _LastCost;
		private int? _LastLeadTime;
		private int? _QuotedLeadTime;
		private decimal? _QuotedCost;
		private int? _VendorPriority;
		private decimal? _FillRate;
		private decimal? _AverageLeadTime;
		private Product _Product;
		private Vendor _Vendor;
		/// <summary>
		/// Stays null until ExternalProductVendors is first read.
		/// </summary>
		private ICollection<ExternalProductVendor> _ExternalProductVendors;


        /// <summary>
        /// Fills only the vendor, product, part number, active flag, packaging, quoted cost and
        /// priority from the model. The key, CompanyID, StoreID, audit fields, dates, last cost,
        /// lead times and fill rate stay at their defaults for the caller to set.
        /// </summary>
        public static ProductVendor ConvertToEntity(ProductVendorModel model)
        {
            // VendorId is narrowed with an explicit int cast.
            return new ProductVendor
            {
                VendorID = (int)model.VendorId,
                ProductID = model.ProductId,
                VendorPartNumber = model.VendorPartNumber,
                Active = model.Active,
                PackageQuantity = model.PackageQuantity,
                PackageUnits = model.PackageUnits,
                QuotedCost = model.QuotedCost,
                VendorPriority = model.VendorPriority,
            };
        }
        /// <summary>
        /// Overwrites the same editable fields as ConvertToEntity. It leaves VendorID, ProductID,
        /// the key, company, store and audit fields untouched, so this call cannot move a link to
        /// another product or vendor.
        /// </summary>
        public void UpdateEntity(ProductVendorModel model)
        {
            // A null part number from the model replaces the empty-string default.
            VendorPartNumber = model.VendorPartNumber;
            Active = model.Active;
            PackageQuantity = model.PackageQuantity;
            PackageUnits = model.PackageUnits;
            QuotedCost = model.QuotedCost;
            VendorPriority = model.VendorPriority;
        }

        /// <summary>
        /// Returns null for a null entity, so mapping a missing link yields null instead of an
        /// exception.
        /// </summary>
        public static ProductVendorCommonModel ConvertToAxisCommonModel(TALLARIO.DataLayer.ProductVendor entity)
        {
            if (entity == null)
                return null;

            // Copies only the key, active flag, product, vendor, part number, packaging, quoted
            // cost and priority. A null VendorPriority becomes 999999, so an entity with no
            // priority maps to 999999 while one with priority 2 maps to 2.
            return new ProductVendorCommonModel
            {
                ProductVendorModelID = entity.ProductVendorID,
                Active = entity.Active,
                ProductId = entity.ProductID,
                VendorId = entity.VendorID,
                VendorPartNumber = entity.VendorPartNumber,
                PackageQuantity = entity.PackageQuantity,
                PackageUnits = entity.PackageUnits,
                QuotedCost = entity.QuotedCost,
                VendorPriority = entity.VendorPriority ?? 999999
            };

        }

        private string _UpdateMachineName = string.Empty;
        /// <summary>
        /// Starts empty rather than null, but both conversion methods overwrite it with whatever
        /// the model holds.
        /// </summary>
        private string _VendorPartNumber = string.Empty;

        public ProductVendor() { }

		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Raises PropertyChanged only when a handler is attached; an entity built by
		/// ConvertToEntity has none while its initializer runs.
		/// </summary>
		private void OnPropertyChanged(PropertyChangedEventArgs e)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, e);
			}
		}
		// Primary Key
		public long ProductVendorID
		{
			get
			{
				return _ProductVendorID;
			}
			set
			{
				_ProductVendorID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ProductVendorID"));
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
		}		public int StoreID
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
		}		public long ProductID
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
		}		public int VendorID
		{
			get
			{
				return _VendorID;
			}
			set
			{
				_VendorID = value;
				OnPropertyChanged(new PropertyChangedEventArgs("VendorID"));
			}
		}		public long UpdateUserID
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
		}		public DateTime UpdateDateTime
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
		}		public string UpdateMachineName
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
		}		public bool Active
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
		}		public string VendorPartNumber
		{
			get
			{
				return _VendorPartNumber;
			}
			set
			{
				_VendorPartNumber = value;
				OnPropertyChanged(new PropertyChangedEventArgs("VendorPartNumber"));
			}
		}		public int PackageQuantity
		{
			get
			{
				return _PackageQuantity;
			}
			set
			{
				_PackageQuantity = value;
				OnPropertyChanged(new PropertyChangedEventArgs("PackageQuantity"));
			}
		}		public int PackageUnits
		{
			get
			{
				return _PackageUnits;
			}
			set
			{
				_PackageUnits = value;
				OnPropertyChanged(new PropertyChangedEventArgs("PackageUnits"));
			}
		}		public DateTime? LastReceivedDate
		{
			get
			{
				return _LastReceivedDate;
			}
			set
			{
				_LastReceivedDate = value;
				OnPropertyChanged(new PropertyChangedEventArgs("LastReceivedDate"));
			}
		}		public DateTime? LastOrderDate
		{
			get
			{
				return _LastOrderDate;
			}
			set
			{
				_LastOrderDate = value;
				OnPropertyChanged(new PropertyChangedEventArgs("LastOrderDate"));
			}
		}		public decimal? LastCost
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
		}		public int? LastLeadTime
		{
			get
			{
				return _LastLeadTime;
			}
			set
			{
				_LastLeadTime = value;
				OnPropertyChanged(new PropertyChangedEventArgs("LastLeadTime"));
			}
		}		public int? QuotedLeadTime
		{
			get
			{
				return _QuotedLeadTime;
			}
			set
			{
				_QuotedLeadTime = value;
				OnPropertyChanged(new PropertyChangedEventArgs("QuotedLeadTime"));
			}
		}		public decimal? QuotedCost
		{
			get
			{
				return _QuotedCost;
			}
			set
			{
				_QuotedCost = value;
				OnPropertyChanged(new PropertyChangedEventArgs("QuotedCost"));
			}
		}		public int? VendorPriority
		{
			get
			{
				return _VendorPriority;
			}
			set
			{
				_VendorPriority = value;
				OnPropertyChanged(new PropertyChangedEventArgs("VendorPriority"));
			}
		}		public decimal? FillRate
		{
			get
			{
				return _FillRate;
			}
			set
			{
				_FillRate = value;
				OnPropertyChanged(new PropertyChangedEventArgs("FillRate"));
			}
		}		public decimal? AverageLeadTime
		{
			get
			{
				return _AverageLeadTime;
			}
			set
			{
				_AverageLeadTime = value;
				OnPropertyChanged(new PropertyChangedEventArgs("AverageLeadTime"));
			}
		}		public virtual Product Product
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
		}		public virtual Vendor Vendor
		{
			get
			{
				return _Vendor;
			}
			set
			{
				_Vendor = value;
				OnPropertyChanged(new PropertyChangedEventArgs("Vendor"));
			}
		}
		public virtual ICollection<ExternalProductVendor> ExternalProductVendors
		{
			get
			{
				// Created on first read, so the getter never returns null; building the empty set
				// raises no PropertyChanged, and assigning null makes the next read create a fresh
				// empty set.
				if (_ExternalProductVendors == null)
				{
					_ExternalProductVendors = new System.Collections.Generic.HashSet<ExternalProductVendor>();
				}
				return _ExternalProductVendors;
			}
			set
			{
				_ExternalProductVendors = value;
				OnPropertyChanged(new PropertyChangedEventArgs("ExternalProductVendors"));
			}
		}
	}
}
