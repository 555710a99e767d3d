/*
 * Row for a min/max inventory-level grid, built on Prism's BindableBase. Attributes set each
 * column's caption, width, order, display format and read-only state, and add footer text plus
 * Count and Sum aggregate tags. Nearly every column is read-only, which leaves the suggested min
 * and max open to editing. Only AutoOrder, MinLevel and MaxLevel raise change notifications
 * through SetProperty, so a bound grid refreshes those alone when they change in code, and every
 * other setter assigns silently. LastReceivedDate drops the time of day as it is stored.
 */
using AxisCommonModel.Attributes;
using AxisConstantLibrary;
using Prism.Mvvm;
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace AxisCommonModel.InventoryManagement {
	public class MinMaxLevelsModel : BindableBase {
		/// <summary>
		/// Raw auto-order value as assigned; the getter reformats it for display.
		/// </summary>
		private string _autoOrder;
		/// <summary>
		/// Key kept with the row but hidden from generated columns.
		/// </summary>
		[Display(AutoGenerateField = false)]
		public long ProductID { get; set; }
		/// <summary>
		/// The UPC column alone carries a Count aggregate with its own caption, and it sits first
		/// at Order 0.
		/// </summary>
		[ReadOnly(true)]
		[ColumnGeneration(Width = 100, AggregateType = "Count", AggregateCaption = "Count: ")]
		[Display(Name = "UPC", Description = "Product UPC", Order = 0)]
		public string UPC { get; set; }
		[ReadOnly(true)]
		[ColumnGeneration(Width = 100)]
		[Display(Name = "Vendor Part #", Order = 2)]
		public string VendorPartNumber { get; set; }
		[ReadOnly(true)]
		[ColumnGeneration(Width = 100)]
		[Display(Name = "Vendor", Description = "Vendor Name", Order = 3)]
		public string VendorName { get; set; }
		/// <summary>
		/// Carries the FooterText "Totals" tag, the only column here with one.
		/// </summary>
		[ReadOnly(true)]
		[ColumnGeneration(Width = 200, FooterText = "Totals")]
		[Display(Name = "Item Description", Description = "Item Description", Order = 4)]
		public string ItemDescription { get; set; }
		[ReadOnly(true)]
		[ColumnGeneration(Width = 135)]
		[Display(Name = "Auto Order", Description = "Auto Order", Order = 5)]
		public string AutoOrder
		{
			// Reformatting happens on each read; SetProperty below compares against the raw stored
			// value, not this displayed text.
			get { return StringReplacers.ReplaceAutoOrderUI(_autoOrder); }
			set { SetProperty(ref _autoOrder, value); }
		}
		[ReadOnly(true)]
		[ColumnGeneration(Width = 100)]
		[Display(Name = "Manufacturer", Description = "Manufacturer Attribute Descriptor", Order = 6)]
		public string Manufacturer { get; set; }
		/// <summary>
		/// Backing field for MinLevel; SetProperty raises PropertyChanged only when a new value
		/// differs from it.
		/// </summary>
		private int _minLevel;
		[ReadOnly(true)]
		[ColumnGeneration(Width = 75)]
		[Display(Name = "Min Qty", Description = "Current Min Quantity", Order = 7)]
		public int MinLevel
		{
			get { return _minLevel; }
			set { SetProperty(ref _minLevel, value);  }
		}
		private int _maxLevel;
		[ReadOnly(true)]
		[ColumnGeneration(Width = 75)]
		[Display(Name = "Max Qty", Description = "Current Max Quantity", Order = 8)]
		public int MaxLevel
		{
			get { return _maxLevel; }
			set { SetProperty(ref _maxLevel, value); }
		}
		/// <summary>
		/// Unlike its neighbours, this has no ReadOnly attribute, and it is nullable so a row may
		/// carry no suggestion. As a plain auto-property, an edit raises no change notification.
		/// </summary>
		[Display(Name = "Suggested Min", Description = "Current Suggested Min", Order = 9)]
		public int? SuggestedMin { get; set; }
		[Display(Name = "Suggested Max", Description = "Current Suggested Max", Order = 10)]
		public int? SuggestedMax { get; set; }
		[ReadOnly(true)]
		[ColumnGeneration(Width = 75)]
		[Display(Name = "QoH", Order = 11)]
		public int PhysicalQoH { get; set; }
		[ReadOnly(true)]
		[ColumnGeneration(Width = 100)]
		[Display(Name = "Committed", Order = 12)]
		public int QtyCommitted { get; set; }
		private DateTime? _lastReceivedDate;
		[ReadOnly(true)]
		[ColumnGeneration(Width = 100)]
		[Display(Name = "Last Received Date", Order = 13)]
		[DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
		public DateTime? LastReceivedDate
		{
			get { return _lastReceivedDate; }
			// Keeps only the date part: a value at 3:45 PM is stored as midnight of the same day,
			// and null stays null. No change notification is raised.
			set { _lastReceivedDate = value == null ? (DateTime?) null :  value.Value.Date; }
		}
		[ReadOnly(true)]
		[ColumnGeneration(Width = 200)]
		[Display(Name = "Last Received From", Description = "Vendor where the Item was Last Received", Order = 14)]
		public string LastReceivedFrom { get; set; }
		[ReadOnly(true)]
		[ColumnGeneration(Width = 100)]
		[Display(Name = "Department", Description = "Department Attribute Descriptor", Order = 15)]
		public string Department { get; set; }
		[ReadOnly(true)]
		[ColumnGeneration(Width = 200)]
		[Display(Name = "Item", Order = 16)]
		public string Item { get; set; }
		/// <summary>
		/// Each currency-formatted sales column is paired with an integer quantity column, and
		/// every one of these carries a Sum aggregate tag.
		/// </summary>
		[ReadOnly(true)]
		[ColumnGeneration(Width = 100, AggregateType = "Sum")]
		[DisplayFormat(DataFormatString = "{0:C}")]
		[Display(Name = "MTD Sales", Description = "Month to Date Sales", Order = 17)]
		public decimal MTDSales { get; set; }
		[ReadOnly(true)]
		[ColumnGeneration(AggregateType = "Sum")]
		[Display(Name = "MTD Qty Sold", Description = "Month to Date Quantity Sold", Order = 18)]
		public int MTDQtySold { get; set; }
		[ReadOnly(true)]
		[ColumnGeneration(Width = 100, AggregateType = "Sum")]
		[DisplayFormat(DataFormatString = "{0:C}")]
		[Display(Name = "YTD Sales", Description = "Current Year to Date Sales (January 1 - Today)", Order = 19)]
		public decimal YTDSales { get; set; }
		[ReadOnly(true)]
		[ColumnGeneration(AggregateType = "Sum")]
		[Display(Name = "YTD Qty Sold", Description = "Current Year to Date Quantity Sold (January 1 - Today)", Order = 20)]
		public int YTDQtySold { get; set; }
		[ReadOnly(true)]
		[ColumnGeneration(Width = 100, AggregateType = "Sum")]
		[DisplayFormat(DataFormatString = "{0:C}")]
		[Display(Name = "TTM Sales", Description = "Trailing Twelve Months Sales", Order = 21)]
		public decimal TTMSales { get; set; }
		[ReadOnly(true)]
		[ColumnGeneration(AggregateType = "Sum")]
		[Display(Name = "TTM Qty Sold", Description = "Trailing Twelve Months Qty Sold", Order = 22)]
		public int TTMQtySold { get; set; }
		[ReadOnly(true)]
		[ColumnGeneration(Width = 100, AggregateType = "Sum")]
		[DisplayFormat(DataFormatString = "{0:C}")]
		[Display(Name = "PY Sales", Description = "Prior Year Sales (January 1 - December 31)", Order = 23)]
		public decimal PYSales { get; set; }
		[ReadOnly(true)]
		[ColumnGeneration(AggregateType = "Sum")]
		[Display(Name = "PY Qty Sold", Description = "Prior Year Quantity Sold (January 1 - December 31)", Order = 24)]
		public int PYQtySold { get; set; }
	}
}
