using System.Collections.Generic;

namespace UIModels
{
	/// <summary>
	/// Bindable product. Setters raise change using literal property names, so renaming a property
	/// means updating its string too. Setters do not compare with the old value, so assigning the
	/// same value still notifies.
	/// </summary>
	public class Product : BaseUIModel<long>
	{
		#region Member Variables

		/// <summary>
		/// Backing field for <see cref="ItemNmbr"/>.
		/// </summary>
		private string _itemNmbr = string.Empty;

		/// <summary>
		/// Backing field for <see cref="ProductUPC"/>.
		/// </summary>
		private string _productUpc = string.Empty;

		/// <summary>
		/// Backing field for <see cref="ManufacturerReference"/>.
		/// </summary>
		private string _manufacturerReference = string.Empty;

		/// <summary>
		/// Backing field for <see cref="ProductDescription"/>.
		/// </summary>
		private string _productDescription = string.Empty;

		/// <summary>
		/// Backing field for <see cref="ShortDescription"/>.
		/// </summary>
		private string _shortDescription = string.Empty;

		/// <summary>
		/// Backing field for <see cref="Price"/>.
		/// </summary>
		private decimal _price;

		/// <summary>
		/// Backing field for <see cref="PhysicalQoH"/>.
		/// </summary>
		private int _physicalQoH;

		/// <summary>
		/// Backing field for <see cref="ValueOnHand"/>.
		/// </summary>
		private decimal _valueOnHand;

		/// <summary>
		/// Backing field for <see cref="MinLevel"/>.
		/// </summary>
		private int _minLevel;

		/// <summary>
		/// Backing field for <see cref="MaxLevel"/>.
		/// </summary>
		private int _maxLevel;

		/// <summary>
		/// Backing field for <see cref="AutoOrder"/>.
		/// </summary>
		private string _autoOrder = string.Empty;

		/// <summary>
		/// Backing field for <see cref="IsFirearm"/>.
		/// </summary>
		private bool _isFirearm;

		/// <summary>
		/// Backing field for <see cref="IsProductKit"/>.
		/// </summary>
		private bool _isProductKit;

		/// <summary>
		/// Backing field for <see cref="IsStockItem"/>.
		/// </summary>
		private bool _isStockItem;

		/// <summary>
		/// Backing field for <see cref="IsCase"/>.
		/// </summary>
		private bool _isCase;

		/// <summary>
		/// Backing field for <see cref="LastCost"/>.
		/// </summary>
		private decimal _lastCost;

		/// <summary>
		/// Backing field for <see cref="AverageCost"/>.
		/// </summary>
		private decimal _averageCost;

		/// <summary>
		/// Backing field for <see cref="QtyOnOrder"/>.
		/// </summary>
		private int _qtyOnOrder;

		/// <summary>
		/// Backing field for <see cref="QtyCommitted"/>.
		/// </summary>
		private int _qtyCommitted;

		/// <summary>
		/// Backing field for <see cref="IsLicense"/>.
		/// </summary>
		private bool _isLicense;

		/// <summary>
		/// Backing field for <see cref="StateVendorID"/>.
		/// </summary>
		private int? _stateVendorId;

		/// <summary>
		/// Backing field for <see cref="UnvoucheredQty"/>.
		/// </summary>
		private int _unvoucheredQty;

		/// <summary>
		/// Backing field for <see cref="UnitQtyInCase"/>.
		/// </summary>
		private int _unitQtyInCase;

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets for ProductUPC
		/// </summary>
		public string ProductUPC
		{
			get { return _productUpc; }
			set
			{
				_productUpc = value;
				OnPropertyChanged("ProductUPC");
			}
		}

		/// <summary>
		/// Gets or sets for ManufacturerReference
		/// </summary>
		public string ManufacturerReference
		{
			get { return _manufacturerReference; }
			set
			{
				_manufacturerReference = value;
				OnPropertyChanged("ManufacturerReference");
			}
		}

		/// <summary>
		/// Gets or sets for ProductDescription
		/// </summary>
		public string ProductDescription
		{
			get { return _productDescription; }
			set
			{
				_productDescription = value;
				OnPropertyChanged("ProductDescription");
			}
		}

		/// <summary>
		/// Gets or sets for ShortDescription
		/// </summary>
		public string ShortDescription
		{
			get { return _shortDescription; }
			set
			{
				_shortDescription = value;
				OnPropertyChanged("ShortDescription");
			}
		}

		/// <summary>
		/// Gets or sets for Price
		/// </summary>
		public decimal Price
		{
			// No range check is made. Negative prices, quantities and levels are stored as given,
			// and nothing here keeps MinLevel at or below MaxLevel.
			get { return _price; }
			set
			{
				_price = value;
				OnPropertyChanged("Price");
			}
		}

		/// <summary>
		/// Gets or sets for PhysicalQoH
		/// </summary>
		public int PhysicalQoH
		{
			get { return _physicalQoH; }
			set
			{
				_physicalQoH = value;
				OnPropertyChanged("PhysicalQoH");
			}
		}

		/// <summary>
		/// Gets or sets for ValueOnHand
		/// </summary>
		public decimal ValueOnHand
		{
			get { return _valueOnHand; }
			set
			{
				_valueOnHand = value;
				OnPropertyChanged("ValueOnHand");
			}
		}

		/// <summary>
		/// Gets or sets for MinLevel
		/// </summary>
		public int MinLevel
		{
			get { return _minLevel; }
			set
			{
				_minLevel = value;
				OnPropertyChanged("MinLevel");
			}
		}

		/// <summary>
		/// Gets or sets for MaxLevel
		/// </summary>
		public int MaxLevel
		{
			get { return _maxLevel; }
			set
			{
				_maxLevel = value;
				OnPropertyChanged("MaxLevel");
			}
		}

		/// <summary>
		/// Gets or sets for AutoOrder
		/// </summary>
		public string AutoOrder
		{
			get { return _autoOrder; }
			set
			{
				_autoOrder = value;
				OnPropertyChanged("AutoOrder");
			}
		}

		/// <summary>
		/// Gets or sets for IsFirearm
		/// </summary>
		public bool IsFirearm
		{
			get { return _isFirearm; }
			set
			{
				_isFirearm = value;
				OnPropertyChanged("IsFirearm");
			}
		}

		/// <summary>
		/// Gets or sets for IsProductKit
		/// </summary>
		public bool IsProductKit
		{
			get { return _isProductKit; }
			set
			{
				_isProductKit = value;
				OnPropertyChanged("IsProductKit");
			}
		}

		/// <summary>
		/// Gets or sets for IsStockItem
		/// </summary>
		public bool IsStockItem
		{
			get { return _isStockItem; }
			set
			{
				_isStockItem = value;
				OnPropertyChanged("IsStockItem");
			}
		}

		/// <summary>
		/// Gets or sets for IsCase
		/// </summary>
		public bool IsCase
		{
			get { return _isCase; }
			set
			{
				_isCase = value;
				OnPropertyChanged("IsCase");
			}
		}

		/// <summary>
		/// Gets or sets for LastCost
		/// </summary>
		public decimal LastCost
		{
			get { return _lastCost; }
			set
			{
				_lastCost = value;
				OnPropertyChanged("LastCost");
			}
		}

		/// <summary>
		/// Gets or sets for AverageCost
		/// </summary>
		public decimal AverageCost
		{
			get { return _averageCost; }
			set
			{
				_averageCost = value;
				OnPropertyChanged("AverageCost");
			}
		}

		/// <summary>
		/// Gets or sets for QtyOnOrder
		/// </summary>
		public int QtyOnOrder
		{
			get { return _qtyOnOrder; }
			set
			{
				_qtyOnOrder = value;
				OnPropertyChanged("QtyOnOrder");
			}
		}

		/// <summary>
		/// Gets or sets for QtyComitted
		/// </summary>
		public int QtyCommitted
		{
			get { return _qtyCommitted; }
			set
			{
				_qtyCommitted = value;
				OnPropertyChanged("QtyCommitted");
			}
		}

		/// <summary>
		/// Gets or sets for IsLicense
		/// </summary>
		public bool IsLicense
		{
			get { return _isLicense; }
			set
			{
				_isLicense = value;
				OnPropertyChanged("IsLicense");
			}
		}

		/// <summary>
		/// Gets or sets for StateVendorId
		/// </summary>
		public int? StateVendorID
		{
			get { return _stateVendorId; }
			set
			{
				_stateVendorId = value;
				OnPropertyChanged("StateVendorID");
			}
		}

		/// <summary>
		/// Gets or sets for UnvoucheredQty
		/// </summary>
		public int UnvoucheredQty
		{
			get { return _unvoucheredQty; }
			set
			{
				_unvoucheredQty = value;
				OnPropertyChanged("UnvoucheredQty");
			}
		}

		/// <summary>
		/// Gets or sets for UnitQtyInCase
		/// </summary>

		public int UnitQtyInCase
		{
			get { return _unitQtyInCase; }
			set
			{
				_unitQtyInCase = value;
				OnPropertyChanged("UnitQtyInCase");
			}
		}

		/// <summary>
		/// Gets or sets for ItemNmber
		/// </summary>
		public string ItemNmbr
		{
			get { return _itemNmbr; }
			set
			{
				_itemNmbr = value;
				OnPropertyChanged("ItemNmbr");
			}
		}

		/// <summary>
		/// Gets or sets for IsSerialized
		/// </summary>
		public bool IsSerialized { get; set; }

		/// <summary>
		/// Gets or sets for Serialized Non-Firearm Flag
		/// </summary>
		public bool IsSerialNonFireArm
		{
			get
			{
				// True only for a serialized item that is not a firearm. For example, IsFirearm
				// false and IsSerialized true gives true, and any firearm gives false.
				return !IsFirearm && IsSerialized;
			}
		}

		/// <summary>
		/// Points to another Product instance. Like the auto-properties below it, changes are not
		/// notified.
		/// </summary>
		public Product CaseProduct { get; set; }

		public string VendorPartNumber { get; set; }

		public string DepartmentName { get; set; }

		public string ManufacturerName { get; set; }
		public int? ReservedProductID { get; set; }
		public bool HideProductDetailsDialog { get; set; }
		public bool IsValidAutoSellOption { get; set; }

		/// <summary>
		/// Null until assigned, since no constructor initializes it.
		/// </summary>
		public ICollection<AxisCommonModel.Product.ProductVendorCommonModel> ProductVendors { get; set; }

		#endregion

		#region Constructors

		public Product()
		{
		}

		#endregion
	}
}
