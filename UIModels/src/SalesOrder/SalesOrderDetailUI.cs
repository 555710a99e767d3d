using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Axis.Shared.Common.Helpers;
using AxisBusinessService.Model.DataModels;
using AxisBusinessService.Model.Requests;

namespace UIModels.SalesOrder
{
	/// <summary>
	/// Sales Order Detail UI Model
	/// </summary>
	public class SalesOrderDetailUIModel : BaseUIModel<Int64>
	{
		private int _qtyOrdered;
		private int _qtyShipped;
		private decimal _priceCharged;
		private decimal _taxAmount;
		private decimal _gpPercent;
		private bool _isSerializedNonFirearm;
		private string _discountType;

		/// <summary>
		/// Gets or sets Item Description
		/// </summary>
		[Display(Name = "Item Description", Description = "Item Description")]
		public string ItemDescription { get; set; }

		/// <summary>
		/// Gets or sets Department
		/// </summary>
		[Display(Name = "Department", Description = "Department Attribute Descriptor")]
		public string Department { get; set; }

		/// <summary>
		/// Gets or sets Manufacturer
		/// </summary>
		[Display(Name = "Manufacturer", Description = "Manufacturer Attribute Descriptor")]
		public string Manufacturer { get; set; }

		/// <summary>
		/// Gets or sets Manufacturer Reference
		/// </summary>
		[Display(Name = "MFG #", Description = "Manufacturer Reference Number")]
		public string ManufacturerReference { get; set; }

		/// <summary>
		/// Gets or sets Item Nmbr
		/// </summary>
		[Display(Name = "Item #", Description = "Item Number")]
		public string ItemNmbr { get; set; }

		/// <summary>
		/// Gets or sets Product UPC
		/// </summary>
		[Display(Name = "UPC", Description = "Product UPC")]
		public string ProductUPC { get; set; }

		/// <summary>
		/// Gets or sets Qty Ordered
		/// </summary>
		[Display(Name = "Qty Ordered", Description = "Quantity Ordered")]
		[ReadOnly(false)]
		public int QtyOrdered
		{
			get
			{
				return _qtyOrdered;
			}
			set
			{
				if (value != _qtyOrdered)
				{
					_qtyOrdered = value;
					OnPropertyChanged(() => QtyOrdered);
					OnPropertyChanged(() => AverageCostExtended);
					OnPropertyChanged(() => PriceChargedExtended);
					OnPropertyChanged(() => TaxAmount);
					IsDirty = true;
					// A new ordered quantity forces a total recalculation only on quotes, because
					// only quotes extend amounts by the ordered quantity.
					if (IsQuote)
					{
						NeedToRecalculateTotal = true;
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets Qty Shipped
		/// </summary>
		[Display(Name = "Ship Qty", Description = "Ship Quantity")]
		public int QtyShipped
		{
			get
			{
				return _qtyShipped;
			}
			set
			{
				// A transfer-out line rejects negative ship quantities without any message. An
				// unchanged value is skipped so that it neither marks the row dirty nor forces a
				// total recalculation.
				if ((value < 0 && IsTransferOut) || value == _qtyShipped)
				{
					return;
				}
				_qtyShipped = value;
				OnPropertyChanged(() => QtyShipped);
				OnPropertyChanged(() => AverageCostExtended);
				OnPropertyChanged(() => PriceChargedExtended);
				OnPropertyChanged(() => TaxAmount);
				IsDirty = true;
				NeedToRecalculateTotal = true;
			}
		}

		/// <summary>
		/// Gets or sets Physical QoH
		/// </summary>
		[Display(Name = "QoH", Description = "Quantity on Hand")]
		public int PhysicalQoH { get; set; }

		/// <summary>
		/// Gets or sets Average Cost
		/// </summary>
		[Display(Name = "Avg Cost", Description = "Current Average Cost")]
		[DisplayFormat(DataFormatString = "{0:C}")]
		public decimal AverageCost { get; set; }

		/// <summary>
		/// Gets Average Cost Extended
		/// </summary>
		[Display(Name = "Ext Avg Cost", Description = "Extended Average Cost")]
		[DisplayFormat(DataFormatString = "{0:C}")]
		public decimal AverageCostExtended
		{
			get
			{
				// Quotes extend by the ordered quantity and orders by the shipped quantity. With a
				// cost of 5 and 3 shipped, the result is 15.
				return AverageCost * (IsQuote ? QtyOrdered : QtyShipped);
			}
		}

		/// <summary>
		/// Gets or sets Retail Price
		/// </summary>
		[Display(Name = "Retail Price", Description = "Retail Price")]
		[DisplayFormat(DataFormatString = "{0:C}")]
		public decimal RetailPrice { get; set; }

		/// <summary>
		/// Gets or sets Price Charged
		/// </summary>
		[Display(Name = "Sale Price", Description = "Sale Price")]
		[ReadOnly(false)]
		[DisplayFormat(DataFormatString = "{0:C}")]
		public decimal PriceCharged
		{
			get
			{
				return _priceCharged;
			}
			set
			{
				// The body also runs when the price is unchanged but GP % was edited. This
				// re-derives GP % from the price and clears the edited flag. Only a real price
				// change sets IsDirty; an equal price leaves it as it was.
				if (_priceCharged != value || IsGpPercentChanged)
				{
					IsDirty |= _priceCharged != value;
					_priceCharged = value;
					OnPropertyChanged(() => PriceCharged);
					OnPropertyChanged(() => PriceChargedExtended);
					OnPropertyChanged(() => Discounts);
					NeedToRecalculateTotal = true;
					// GP % is stored as a percent rounded to two places. With price 20 and cost
					// 15, the fraction 0.25 becomes 25.00. Setting it here sets IsGpPercentChanged
					// again, so the flag is cleared afterwards.
					GpPercent = Math.Round(FieldCalculations.GrossProfitPercent(value, AverageCost) * 100, 2);
					OnPropertyChanged(() => GpPercent);
					IsGpPercentChanged = false;
				}
			}
		}

		/// <summary>
		/// Gets Price Charged Extended
		/// </summary>
		[Display(Name = "Ext Sale Price", Description = "Extended Sale Price")]
		[DisplayFormat(DataFormatString = "{0:C}")]
		public decimal PriceChargedExtended
		{
			get
			{
				return PriceCharged * (IsQuote ? QtyOrdered : QtyShipped);
			}
		}

		/// <summary>
		/// Gets or sets Tax Amount
		/// </summary>
		[Display(Name = "Tax Amt", Description = "Tax Amount")]
		[DisplayFormat(DataFormatString = "{0:C}")]
		public decimal TaxAmount
		{
			get
			{
				return _taxAmount;
			}
			set
			{
				if (value != _taxAmount)
				{
					_taxAmount = value;
					OnPropertyChanged(() => TaxAmount);
				}
			}
		}

		/// <summary>
		/// Gets Discounts
		/// </summary>
		[Display(Name = "Discounts", Description = "Discount Amount (i.e. Manual Override, Sales Events, Membership, etc.)")]
		[DisplayFormat(DataFormatString = "{0:C}")]
		public decimal Discounts
		{
			get
			{
				// The discount is the retail-to-sale price gap times the same quantity used for
				// extension. A retail price of 10, a sale price of 8 and 3 units give 6. A price
				// above retail gives a negative discount.
				return (RetailPrice - PriceCharged) * (IsQuote ? QtyOrdered : QtyShipped);
			}
		}

		/// <summary>
		/// Gets or sets the Discount Type
		/// </summary>
		[Display(Name = "Discount Type", Description = "Type of Discount (i.e. Manual Override, Sale, Membership, etc.)")]
		public string DiscountType
		{
			get
			{
				return _discountType;
			}
			set
			{
				if (_discountType != value)
				{
					_discountType = value;
					OnPropertyChanged(() => DiscountType);
				}
			}
		}

		/// <summary>
		/// Gets or sets GP Percent
		/// </summary>
		[Display(Name = "GP %", Description = "GP % = (Sale Price - Avg Cost)/Sale Price")]
		[DisplayFormat(DataFormatString = "{0:0.00\\%}")]
		[ReadOnly(false)]
		public decimal GpPercent
		{
			get
			{
				return _gpPercent;
			}
			set
			{
				if (_gpPercent != value)
				{
					_gpPercent = value;
					OnPropertyChanged(() => GpPercent);
					// This flag makes the next PriceCharged assignment recompute GP % even when
					// the price is equal.
					IsGpPercentChanged = true;
				}

			}
		}

		/// <summary>
		/// Gets or sets Is Firearm
		/// </summary>
		[Display(AutoGenerateField = false)]
		public bool IsFirearm { get; set; }

		/// <summary>
		/// Gets or sets Is Non Serialized
		/// </summary>
		[Display(AutoGenerateField = false)]
		public bool IsNonSerialized { get; set; }

		/// <summary>
		/// Gets or sets the SO Detail Id
		/// </summary>
		[Display(AutoGenerateField = false)]
		public Int64 SalesOrderDetailID { get; set; }

		/// <summary>
		/// Gets or sets company ID
		/// </summary>
		[Display(Name = "Company ID", AutoGenerateField = false)]
		public Int32 CompanyID { get; set; }

		/// <summary>
		/// Gets or sets store ID
		/// </summary>
		[Display(Name = "Store ID", AutoGenerateField = false)]
		public Int32 StoreID { get; set; }

		/// <summary>
		/// Gets or sets Sales Order ID
		/// </summary>
		[Display(Name = "Sales Order ID", AutoGenerateField = false)]
		public Int64 SalesOrderID { get; set; }

		/// <summary>
		/// Gets or sets Product ID
		/// </summary>
		[Display(AutoGenerateField = false)]
		public Int64? ProductID { get; set; }

		/// <summary>
		/// Gets or sets Regular Price
		/// </summary>
		[Display(Name = "Retail Price", Description = "Current Retail Price", AutoGenerateField = false)]
		[DisplayFormat(DataFormatString = "{0:C}")]
		public decimal RegularPrice { get; set; }

		/// <summary>
		/// Gets or sets COGS Amount
		/// </summary>
		[Display(Name = "COGS", Description = "COGS", AutoGenerateField = false)]
		[DisplayFormat(DataFormatString = "{0:C}")]
		public decimal COGSAmount { get; set; }

		/// <summary>
		/// Gets or sets Update User Id
		/// </summary>
		[Display(Name = "Update User ID", AutoGenerateField = false)]
		public Int32 UpdateUserID { get; set; }

		/// <summary>
		/// Gets or sets Update Date Time
		/// </summary>
		[Display(Name = "Update Date Time", AutoGenerateField = false)]
		public DateTime UpdateDateTime { get; set; }

		/// <summary>
		/// Gets or sets Update Machine Name
		/// </summary>
		[Display(Name = "Update Machine Name", AutoGenerateField = false)]
		public string UpdateMachineName { get; set; }

		/// <summary>
		/// Gets or sets Employee ID
		/// </summary>
		[Display(AutoGenerateField = false)]
		public Int64 EmployeeID { get; set; }

		/// <summary>
		/// Gets or sets Is Dirty
		/// </summary>
		[Display(AutoGenerateField = false)]
		public bool IsDirty { get; set; }

		/// <summary>
		/// Gets or sets NeedToRecalculateTotal
		/// </summary>
		[Display(AutoGenerateField = false)]
		public bool NeedToRecalculateTotal { get; set; }

		/// <summary>
		/// Gets or sets Is Serialized Non-Firearm
		/// </summary>
		[Display(AutoGenerateField = false)]
		public bool IsSerializedNonFirearm
		{
			get
			{
				return _isSerializedNonFirearm;
			}
			set
			{
				if (value != _isSerializedNonFirearm)
				{
					_isSerializedNonFirearm = value;
					OnPropertyChanged(() => IsSerializedNonFirearm);
				}
			}
		}

		/// <summary>
		/// Gets or sets IsGpPercentChanged
		/// </summary>
		[Display(AutoGenerateField = false)]
		public bool IsGpPercentChanged { get; set; }

		/// <summary>
		/// Gets or sets SerialNumberList
		/// </summary>
		[Display(AutoGenerateField = false)]
		public IEnumerable<SalesOrderDetailSerialInfo> SerialNumberList { get; set; }

		/// <summary>
		/// Gets or sets Is Quote
		/// </summary>
		[Display(AutoGenerateField = false)]
		public bool IsQuote { get; set; }

		/// <summary>
		/// Gets or sets Is Transfer Out
		/// </summary>
		[Display(AutoGenerateField = false)]
		public bool IsTransferOut { get; set; }

		/// <summary>
		/// Gets or sets Ship Qty To Tool Tip
		/// </summary>
		[Display(AutoGenerateField = false)]
		public string QtyShippedToolTip { get; set; }

		/// <summary>
		/// Converts to DataModel to UIModel
		/// </summary>
		public static SalesOrderDetailUIModel ToUIModel(SalesOrderDetailModel model)
		{
			// The initializer runs the property setters, so assigning the quantities and the price
			// raises notifications and sets IsDirty. IsDirty and IsGpPercentChanged are reset
			// further down, so they must stay after those assignments.
			return new SalesOrderDetailUIModel
			{
				SalesOrderDetailID = model.Id,
				SalesOrderID = model.SalesOrderID,
				ProductID = model.ProductID,
				QtyOrdered = model.QtyOrdered,
				QtyShipped = model.QtyShipped,
				RegularPrice = model.RegularPrice,
				AverageCost = model.COGSAmount,
				PriceCharged = model.PriceCharged,
				COGSAmount = model.COGSAmount,
				IsFirearm = model.Product.IsFirearm,
				TaxAmount = model.TaxAmount,
				DiscountType = model.DiscountReason,
				Active = model.Active,
				ProductUPC = model.Product.UPC,
				ItemDescription = model.Product.Description,
				Department = model.Department,
				Manufacturer = model.Manufacturer,
				ManufacturerReference = model.Product.Manufacturer,
				ItemNmbr = model.Item,
				PhysicalQoH = model.Product.PhysicalQoH,
				RetailPrice = model.RegularPrice,
				IsSerializedNonFirearm = model.Product.IsSerialized & !model.Product.IsFirearm,
				IsNonSerialized = !model.Product.IsSerialized & !model.Product.IsFirearm,
				IsDirty = false,
				GpPercent = Math.Round(FieldCalculations.GrossProfitPercent(model.PriceCharged, model.COGSAmount) * 100, 2),
				IsGpPercentChanged = false,
				IsQuote = model.IsQuote,
				IsTransferOut = model.IsTransferOut,
				QtyShippedToolTip = SetQtyShippedToolTip(model.Product.IsSerialized & !model.Product.IsFirearm, model.Product.IsFirearm)
			};
		}

		/// <summary>
		/// The serialized non-firearm check comes first. The firearm text is used only when that
		/// check fails.
		/// </summary>
		private static string SetQtyShippedToolTip(bool isSerializedNonFirearm, bool isFirearm)
		{
			if (isSerializedNonFirearm)
			{
				return "Unable to modify ship quantity for Serialized Non-Firearm. Use Serialized Non-firearm tab to select serials";
			}
			return isFirearm ? "Unable to modify ship quantity for firearm. Use firearm tab to select firearms" : "Ship Quantity";
		}

		/// <summary>
		/// Creates Save Request Model
		/// </summary>
		public SalesOrderDetailSaveRequestModel ToSaveRequestModel(SalesOrderDetailUIModel model)
		{
			// Only the id, the quantities and the price are sent. Tax, discount type and GP % are
			// not part of the save request. The line to save is the argument, not this instance.
			return new SalesOrderDetailSaveRequestModel
			{
				Id = model.SalesOrderDetailID,
				QtyOrdered = model.QtyOrdered,
				QtyShipped = model.QtyShipped,
				PriceCharged = model.PriceCharged
			};
		}
	}

	/// <summary>
	/// Sales Order Detail Serial Info
	/// </summary>
	public class SalesOrderDetailSerialInfo
	{
		/// <summary>
		/// Gets or sets is serialized
		/// </summary>
		public bool IsSerialized { get; set; }

		/// <summary>
		/// Gets or sets serial number
		/// </summary>
		public string SerialNumber { get; set; }
	}
}
