/*
 * Describes one inventory row with its cost, for grids whose columns are generated from
 * attributes: Display sets captions and hides fields, DisplayFormat sets formats, ReadOnly sets
 * editability and ColumnGeneration sets aggregates. Most values are plain auto-properties. Only
 * IsSelected stores through a field and raises a change notification. The action type and bound
 * book location are computed on each read, the second from the first. IsHoverVisible is derived
 * from ReservedDesc.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using Axis.Shared.Common.Helpers;
using AxisCommonModel.Attributes;
using AxisCommonModel.Interfaces;

namespace UIModels
{
	public class InventoryWithCostUIModel : BaseUIModel<long>, ISelected
	{
		/// <summary>
		/// Backing store for IsSelected, so that its setter can raise a change notification after
		/// each write.
		/// </summary>
		private bool _isSelected;

		[Display(Name = "Store ID", AutoGenerateField = false)]
		public int StoreID { get; set; }

		/// <summary>
		/// ReadOnly(false) keeps the selection checkbox editable, and its column is generated with
		/// an empty name.
		/// </summary>
		[ReadOnly(false)]
		[Display(AutoGenerateField = true, Name = "", Description = "Select/Deselect All", AutoGenerateFilter = false)]
		public bool IsSelected
		{
			get { return _isSelected; }
			set
			{
				_isSelected = value;
				// Raised on every set, even when the value is unchanged.
				OnPropertyChanged("IsSelected");
			}
		}

		[Display(Name = "Log #", Description = "Log Number")]
		public long? InvNbr { get; set; }

		[Display(Name = "New/Used", Description = "New or Used Firearm")]
		public string NewUsed { get; set; }

		/// <summary>
		/// UPC is marked for a Count aggregate, while Cost and MarketValue are marked for Sum.
		/// </summary>
		[Display(Name = "UPC", Description = "Product UPC")]
		[ColumnGeneration(AggregateType = "Count")]
		public string UPC { get; set; }

		[Display(Name = "Item #", Description = "Item Number")]
		public string ItemNmbr { get; set; }

		/// <summary>
		/// {0:C} formats the value as currency in the current culture.
		/// </summary>
		[Display(Name = "Cost", Description = "Cost of the Firearm")]
		[DisplayFormat(DataFormatString = "{0:C}")]
		[ColumnGeneration(AggregateType = "Sum")]
		public decimal Cost { get; set; }

		/// <summary>
		/// Unlike Cost, MarketValue carries ReadOnly(false), marking it as an editable money
		/// column.
		/// </summary>
		[Display(Name = "Retail Price", Description = "Retail Price")]
		[DisplayFormat(DataFormatString = "{0:C}")]
		[ColumnGeneration(AggregateType = "Sum")]
		[ReadOnly(false)]
		public decimal MarketValue { get; set; }

		[Display(Name = "Manufacturer", Description = "Manufacturer Attribute Descriptor")]
		public string Manufacturer { get; set; }

		[Display(Name = "MFG #", Description = "Manufacturer Reference Number")]
		public string ManufacturerReference { get; set; }

		[Display(Name = "Importer", Description = "Firearm Importer (if applicable)")]
		public string Importer { get; set; }

		[Display(Name = "Model", Description = "Firearm Model")]
		public string Model { get; set; }

		[Display(Name = "Serial #", Description = "Serial Number of Product")]
		public string SerialNumber { get; set; }

		/// <summary>
		/// Nullable; when set, it is shown with two decimals, so 16.5 displays as 16.50.
		/// </summary>
		[Display(Name = "Barrel Length", Description = "Barrel Length of Firearm")]
		[DisplayFormat(DataFormatString = "{0:0.00}")]
		public decimal? BarrelLength { get; set; }

		[Display(Name = "Caliber/Gauge", Description = "Caliber or Gauge of Firearm")]
		public string GaugeCaliber { get; set; }

		/// <summary>
		/// Raw action type, hidden from generated columns and read only through TypeOfAction, which
		/// passes it to FieldCalculations.
		/// </summary>
		[Display(AutoGenerateField = false)]
		public string TypeOfActionTemp { get; set; }

		[Display(Name = "Type Of Action", Description = "Action Type of Firearm")]
		public string TypeOfAction
		{
			get
			{
				// Computed on each read with no stored field; setting TypeOfActionTemp raises no
				// change notification for this property or for NfaNonNfa.
				return FieldCalculations.ReplaceDefaultActionType(TypeOfActionTemp);
			}
		}

		[Display(Name = "Bound Book Location", Description = "Bound Book where the Firearm is located")]
		public string NfaNonNfa
		{
			get
			{
				// Built from the already-replaced TypeOfAction rather than from TypeOfActionTemp,
				// so both FieldCalculations steps run, in that order, on every read.
				return FieldCalculations.ReplaceActionTypeWithNFAOrNonNFA(TypeOfAction);
			}
		}

		[Display(Name = "Is Rental", Description = "Is Firearm a Rental")]
		public bool IsRental { get; set; }

		[Display(AutoGenerateField = false)]
		public string ReservedPersonName
		{
			get;
			set;
		}

		[Display(AutoGenerateField = false)]
		public string ReservedDesc
		{
			get;
			set;
		}

		[Display(AutoGenerateField = false)]
		public bool IsHoverVisible
		{
			// True only when ReservedDesc has visible text: null, "" and "   " all give false.
			get { return !string.IsNullOrWhiteSpace(this.ReservedDesc); }
		}

		[Display(AutoGenerateField = false)]
		public string Description
		{
			get;
			set;
		}

		[Display(AutoGenerateField = false)]
		public string Condition
		{
			get;
			set;
		}

		/// <summary>
		/// An int hidden from generated columns, separate from the nullable long InvNbr shown as
		/// Log #.
		/// </summary>
		[Display(AutoGenerateField = false)]
		public int InventoryNumber
		{
			get;
			set;
		}
	}
}
