/*
 * Selectable product row for a maintenance grid, deriving from BaseModel and implementing
 * ISelected. Most properties are plain stored values, with captions and currency or percent
 * formats supplied by attributes, and ProductID and DescriptorIDs are hidden from generated
 * columns. IsSelected is the only property that notifies listeners. GPPercent is computed from
 * Price and AverageCost on every read, and AutoOrder is reformatted on read.
 */
using AxisCommonModel.Interfaces;
using AxisConstantLibrary;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace AxisCommonModel.InventoryManagement {
	public class ProductMaintenanceModel : BaseModel, ISelected {
		private bool _isSelected;
		private string _autoOrder;

		[Display(AutoGenerateField = false)]
		public long ProductID { get; set; }
		/// <summary>
		/// An empty Name gives this checkbox column no caption text, the Description carries the
		/// Select/Deselect All text, and no filter is generated for it.
		/// </summary>
		[ReadOnly(false)]
		[Display(AutoGenerateField = true, Name = "", Description = "Select/Deselect All", AutoGenerateFilter = false)]
		public bool IsSelected
		{
			get { return _isSelected; }
			// Raises the notification through BaseModel on every assignment, even when the value
			// is unchanged.
			set { _isSelected = value; OnPropertyChanged("IsSelected"); }
		}
		[Display(Name = "UPC", Description = "Product UPC")]
		public string ProductUPC { get; set; }
		[Display(Name = "Item Number", Description = "Item Number")]
		public string ItemNumber { get; set; }
		[Display(Name = "MFG #",
			Description = "Manufacturer Reference Number")]
		public string ManufacturerNumber { get; set; }
		[Display(Name = "Item Description",
			Description = "Item Description")]
		public string Description { get; set; }
		[Display(Name = "Receipt Description",
			Description = "Receipt Description")]
		public string ReceiptDescription { get; set; }
		[Display(Name = "Department",
			Description = "Department Attribute Descriptor")]
		public string Department { get; set; }
		[Display(Name = "Manufacturer",
			Description = "Manufacturer Attribute Descriptor")]
		public string Manufacturer { get; set; }
		[Display(Name = "Item",
			Description = "Item Attribute Descriptor")]
		public string ItemAttribute { get; set; }
		[Display(Name = "Retail Price",
			Description = "Retail Price")]
		[DisplayFormat(DataFormatString = "{0:C}")]
		public decimal Price { get; set; }
		[Display(Name = "Last Cost",
			Description = "Current Last Cost")]
		[DisplayFormat(DataFormatString = "{0:C}")]
		public decimal LastCost { get; set; }
		[Display(Name = "Avg Cost",
			Description = "Avg Cost")]
		[DisplayFormat(DataFormatString = "{0:C}")]
		public decimal AverageCost { get; set; }
		[Display(Name = "GP %", Description = "GP % = GP $ divided by Total Sales")]
		[DisplayFormat(DataFormatString = "{0:P2}")]
		public decimal GPPercent
		{
			get
			{
				// Recomputed from the current Price and AverageCost on each read; nothing here
				// signals a change to GPPercent when those two change. The P2 format multiplies by
				// 100, so a returned 0.25 displays as 25.00%.
				return Axis.Shared.Common.Helpers.FieldCalculations.GrossProfitPercent(Price, AverageCost);
			}
		}
		/// <summary>
		/// Quantity and level fields here are decimal, while OnOrder, QtyOnOrderExcluded and
		/// QtyCommitted below are int.
		/// </summary>
		[Display(Name = "QoH",
			Description = "Quantity on Hand")]
		public decimal PhysicalQoH { get; set; }
		[Display(Name = "Min Qty",
			Description = "Current Min Quantity")]
		public decimal MinQty { get; set; }
		[Display(Name = "QoH-Min",
			Description = "Inventory level at which to re-order product")]
		public decimal QoHMinQty { get; set; }
		[Display(Name = "QoH-Max",
			Description = "QoH-Max")]
		public decimal QoHMaxQty { get; set; }
		[Display(Name = "Max Qty",
			 Description = "Current Max Quantity")]
		public decimal MaxQty { get; set; }
		[Display(Name = "Auto Order",
			Description = "Auto Order")]
		public string AutoOrder
		{
			// Reformatted on every read; unlike MinMaxLevelsModel, the setter stores the raw value
			// without any change notification.
			get { return StringReplacers.ReplaceAutoOrderUI(_autoOrder); }
			set { _autoOrder = value; }
		}
		[Display(Name = "On Order",
			Description = "Current Quantity On Order")]
		public int OnOrder { get; set; }
		[Display(Name = "Excluded On Order",
			Description = "Current Quantity Excluded On Order")]
		public int QtyOnOrderExcluded { get; set; }
		[Display(Name = "Committed",
			Description = "Committed")]
		public int QtyCommitted { get; set; }
		[Display(Name = "ID Age",
			Description = "Age verification to purchase this product")]
		public short? AgeVerification { get; set; }
		[Display(Name = "Active",
			Description = "Active")]
		public bool Active { get; set; }
		/// <summary>
		/// Hidden from generated columns; it stays null unless assigned, as nothing here gives it a
		/// default.
		/// </summary>
		[Display(AutoGenerateField = false)]
		public IEnumerable<int> DescriptorIDs { get; set; }

		[Display(Name = "Web",
			Description = "Is web product")]
		public bool IsWeb { get; set; }
		[Display(Name = "Web Price",
			Description = "Web Price")]
		[DisplayFormat(DataFormatString = "{0:C}")]
		public decimal WebPrice { get; set; }
	}
}
