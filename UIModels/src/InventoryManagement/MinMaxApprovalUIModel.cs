/*
 * Holds one inventory item's row in a min/max approval grid. It combines read-only sales and cost
 * figures with the values a user edits: current min and max, the min/max type and the auto-order
 * flag. Editable setters route through private helpers that keep backing fields, mirrored boolean
 * flags and change notifications in step. The Original* properties hold the loaded baseline:
 * negative min/max input, unchecking adjust-to-suggested and clearing a type flag fall back to
 * them, and IsItemChanged compares against them.
 */
using System;
using System.ComponentModel.DataAnnotations;
using AxisConstantLibrary;
using AxisCommonModel.Enums;
using AxisCommonModel.Attributes;
using AxisCommonModel;
using Axis.Enterprise.Models.Enums;
using Axis.Shared.Common.Helpers;

namespace UIModels.InventoryManagement
{
    public class MinMaxApprovalUIModel: BaseUIModel<long>
    {
        /// <summary>
        /// Backing fields; the three type flags are written only by SetMinMaxType, the auto-order
        /// pair only by SetAutoOrderType and the alert only by SetAlertType.
        /// </summary>
        private InventoryLevelAlertType _alert;
        private MinMaxAdjustedType _adjustedMinMaxType;
        private bool _isSuggestedType;
        private bool _isManualType;
        private bool _isAutomaticType;
        private int _currentMin;
        private int _currentMax;
        private bool _isAdjustedToSuggested;
        private bool _isAutoOrder;
        private string _currentAutoOrder;
        private DateTime? _lastUpdatedDateTime;
        private int? _suggestedMin;
        private int? _suggestedMax;

        public MinMaxApprovalUIModel()
        {
        }

        #region UX Fields
        [Display(AutoGenerateField = false)]
        public bool IsSelected { get; set; }

        /// <summary>
        /// True when current min, current max, min/max type or auto-order value differs from its
        /// Original* counterpart; being computed on each read, it raises no notification itself.
        /// The auto-order side compares against the CurrentAutoOrder getter, the value after
        /// StringReplacers.ReplaceAutoOrderData, so OriginalCurrentAutoOrder must be in that same
        /// form for an unedited row to read as unchanged.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public bool IsItemChanged
        {
            get { return OriginalCurrentMin != this.CurrentMin || OriginalCurrentMax != this.CurrentMax || OriginalAdjustedMinMaxType != this.AdjustedMinMaxType || OriginalCurrentAutoOrder != this.CurrentAutoOrder;  }
        }

        /// <summary>
        /// Picks a fixed color string from AlertText: "High" and "Medium" each get their own, and
        /// any other text, including the empty text for no alert, gets the default. It keys on the
        /// text, not the enum, so assigning AlertText directly also changes the color.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public string AlertColor
        {
            get
            {
                switch(this.AlertText)
                {
                    case "High":
                        return "#D65152";
                    case "Medium":
                        return "#FFD87E";
                    default:
                        return "#FFFFFF";
                }
            }
        }

        /// <summary>
        /// Same mapping as AlertColor with separate hover values; the default case matches
        /// AlertColor's default.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public string AlertColorHover
        {
            get
            {
                switch (this.AlertText)
                {
                    case "High":
                        return "#D67D80";
                    case "Medium":
                        return "#FFE6AF";
                    default:
                        return "#FFFFFF";
                }
            }
        }
        

        /// <summary>
        /// Baseline values: nothing in this class changes them after they are set, so they survive
        /// every edit and serve IsItemChanged and the fallbacks.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public int OriginalCurrentMin { get; set; }

        [Display(AutoGenerateField = false)]
        public int OriginalCurrentMax { get; set; }

        [Display(AutoGenerateField = false)]
        public MinMaxAdjustedType OriginalAdjustedMinMaxType { get; set; }

        [Display(AutoGenerateField = false)]
        public string OriginalCurrentAutoOrder { get; set; }

        /// <summary>
        /// Integer form of Alert written by SetAlertType; the Alert column sorts on it (SortOn =
        /// "AlertValue") rather than on the display text.
        /// </summary>
        [Display(AutoGenerateField =false)]
        public int AlertValue { get; set; }

        /// <summary>
        /// Writes go through SetMinMaxType, so the three boolean type flags follow and all four
        /// properties raise notifications.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public MinMaxAdjustedType AdjustedMinMaxType {
            get
            {
                return _adjustedMinMaxType;
            }
            set
            {
                SetMinMaxType(value);
            }
        }

        /// <summary>
        /// Reads return the stored code passed through StringReplacers.ReplaceAutoOrderData; writes
        /// store the raw code and recompute IsAutoOrder via SetAutoOrderType.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public string CurrentAutoOrder
        {
            get
            {
                return StringReplacers.ReplaceAutoOrderData(_currentAutoOrder);
            }
            set
            {
                SetAutoOrderType(value);
            }
        }

        #endregion

        #region DataGrid Columns
        /// <summary>
        /// Normally written by SetAlertType when Alert is assigned, but also publicly settable;
        /// AlertColor and AlertColorHover read this text.
        /// </summary>
        [Display(Name = "Alert", Description = "Alert")]
        [ColumnGeneration(SortOn = "AlertValue", Width = 100, AggregateType = "Count")]
        public string AlertText { get; set; }

        [Display(Name = "Vendor", Description = "Vendor Name")]
        public string Vendor { get; set; }

        [Display(Name = "Vendor Part #", Description = "Vendor Part Number")]
        public string VendorPartNumber { get; set; }

        [Display(Name = "Item Description", Description = "Item Description")]
        [ColumnGeneration( Width = 200)]
        public string ItemDescription { get; set; }

        [Display(Name = "Department", Description = "Department Attribute Descriptor")]
        [ColumnGeneration(Width = 100)]
        public string Department { get; set; }

        [Display(Name = "Manufacturer", Description = "Manufacturer Attribute Descriptor")]
        [ColumnGeneration(Width = 100, FooterText = "Totals")]
        public string Manufacturer { get; set; }

        [Display(Name = "MFG #", Description = "Manufacturer Reference Number")]
        [ColumnGeneration(Width = 100)]
        public string ManufacturerNumber { get; set; }

        [Display(Name = "Item", Description = "Item Attribute Descriptor")]
        public string Item { get; set; }

        [Display(Name = "UPC", Description = "Product UPC")]
        [ColumnGeneration(Width = 100)]
        public string UPC { get; set; }

        [Display(AutoGenerateField =false)]
        public InventoryLevelAlertType Alert {
            get
            {
                return _alert;
            }
            set
            {
                SetAlertType(value);
            }
        }

        /// <summary>
        /// Checking copies SuggestedMin and SuggestedMax into the current values, with 0 for a null
        /// suggestion. Unchecking restores the originals. Example: suggested 4/10 and original 2/8
        /// give 4/10 when checked and 2/8 when unchecked, whatever was typed in between. The flag's
        /// own notification comes last, after CurrentMin and CurrentMax have raised theirs.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Adjust to\nSuggested", Description = "Adjust to Suggested Min\\Max")]
        [System.ComponentModel.ReadOnly(false)]
        public bool IsAdjustedToSuggested {
            get
            {
                return (this._isAdjustedToSuggested);
            }
            set
            {
                _isAdjustedToSuggested = value;
                if (value)
                {
                    this.CurrentMin = this.SuggestedMin.HasValue ? this.SuggestedMin.Value : 0;
                    this.CurrentMax = this.SuggestedMax.HasValue ? this.SuggestedMax.Value : 0;
                }
                else
                {
                    this.CurrentMin = this.OriginalCurrentMin;
                    this.CurrentMax = this.OriginalCurrentMax;
                }
                OnPropertyChanged("IsAdjustedToSuggested");
            }
        }

        [Display(Name ="QoH", Description ="Quantity on Hand")]
        [ColumnGeneration(AggregateType = "Sum")]        
        public int QOH { get; set; }

        [Display(Name = "Min Qty", Description = "Current Min Quantity")]
        [ColumnGeneration(Width = 75)]  
        [System.ComponentModel.ReadOnly(false)]
        public int CurrentMin
        {
            get
            {
                return this._currentMin;
            }
            set
            {
                // A negative entry is replaced by OriginalCurrentMin rather than rejected. For
                // example, original 5 and input -3 stores 5. Zero and positive values are kept,
                // nothing checks min against max, and a notification is raised even when the value
                // is unchanged.
                this._currentMin = value < 0 ? this.OriginalCurrentMin : value;
                OnPropertyChanged("CurrentMin");
            }
        }

        [Display(Name = "Max Qty", Description = "Current Max Quantity")]
        [ColumnGeneration(Width = 75)]
        [System.ComponentModel.ReadOnly(false)]
        public int CurrentMax
        {
            get
            {
                return this._currentMax;
            }
            set
            {
                // Same rule as CurrentMin: a negative entry falls back to OriginalCurrentMax.
                this._currentMax = value < 0 ? this.OriginalCurrentMax : value;
                OnPropertyChanged("CurrentMax");
            }
        }

        [Display(Name = "Suggested Min", Description = "Current Suggested Min")]
        [ColumnGeneration(Width = 110, ValueConverter = "NullToNAConverter")]
        public int? SuggestedMin
        {
            get
            {
                return this._suggestedMin;
            }
            set
            {
                // Equal values, null to null included, return early, so no notification is raised
                // when nothing changes.
                if(this._suggestedMin == value)
                {
                    return;
                }
                this._suggestedMin = value;
                OnPropertyChanged("SuggestedMin");
            }
        }

        [Display(Name = "Suggested Max", Description = "Current Suggested Max")]
        [ColumnGeneration(Width = 110, ValueConverter = "NullToNAConverter")]
        [System.ComponentModel.ReadOnly(true)]
        public int? SuggestedMax
        {
            get
            {
                return this._suggestedMax;
            }
            set
            {
                if(this._suggestedMax == value)
                {
                    return;
                }
                this._suggestedMax = value;
                OnPropertyChanged("SuggestedMax");
            }
        }

        [Display(Name ="Avg Cost", Description = "Avg Cost")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        public decimal AverageCost { get; set; }

        /// <summary>
        /// Recomputed by FieldCalculations from QOH and AverageCost on every read; it has no
        /// backing field and no notification when either input changes.
        /// </summary>
        [Display(Name = "Ext Avg Cost", Description = "Extended Average Cost")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal ExtAverageCost
        {
            get
            {
                return FieldCalculations.ExtendedAvergeCost(this.QOH, this.AverageCost);
            }
        }


        [Display(Name = "Retail Price", Description = "Retail Price")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        public decimal Price { get; set; }

        /// <summary>
        /// Same pattern as ExtAverageCost, computed from QOH and Price.
        /// </summary>
        [Display(Name = "Ext Retail Price", Description = "Extended Retail Price")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal ExtPrice
        {
            get
            {
                return FieldCalculations.ExtendedRetailPrice(this.QOH, this.Price);
            }
        }

        /// <summary>
        /// Computed from Price and AverageCost on each read. The P2 format multiplies by 100 for
        /// display, so 0.25 shows as 25.00 with a percent sign.
        /// </summary>
        [Display(Name = "GP %", Description = "GP % = GP $ divided by Total Sales")]
        [DisplayFormat(DataFormatString = "{0:P2}")]
        public decimal GPPercent
        { get
            {
                return FieldCalculations.GrossProfitPercent(this.Price, this.AverageCost);
            }
        }

        [Display(Name = "On Order", Description = "Current Quantity On Order")]
        [ColumnGeneration(AggregateType = "Sum")]
        public int QtyOnOrder { get; set; }

        [Display(Name = "Excluded On Order", Description = "Current Quantity Excluded On Order")]
        [ColumnGeneration(AggregateType = "Sum")]
        public int QtyOnOrderExcluded { get; set; }

        [Display(Name = "Committed", Description = "Committed")]
        [ColumnGeneration(AggregateType = "Sum")]
        public int QtyCommitted { get; set; }

        [Display(AutoGenerateField =true, Name = "Auto\nReplenishment", Description = "Auto Order")]
        [System.ComponentModel.ReadOnly(false)]
        public bool IsAutoOrder {
            get
            {
                return _isAutoOrder;
            }
            set
            {
                // Checking stores code "A" and unchecking stores "N"; SetAutoOrderType then sets
                // this flag and CurrentAutoOrder together.
                this.SetAutoOrderType(value ? "A" : "N");
            }
        }

        [Display(Name = "MTD Sales", Description = "Month to Date Sales")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal MTDSales { get; set; }

        [Display(Name = "MTD Qty Sold", Description = "Month to Date Quantity Sold")]
        [ColumnGeneration(AggregateType = "Sum")]
        public int MTDQtySold { get; set; }

        [Display(Name = "YTD Sales", Description = "Current Year to Date Sales (January 1 - Today)")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal YTDSales { get; set; }

        [Display(Name = "YTD Qty Sold", Description = "Current Year to Date Quantity Sold (January 1 - Today)")]
        [ColumnGeneration(AggregateType = "Sum")]
        public int YTDQtySold { get; set; }

        [Display(Name = "TTM Sales", Description = "Trailing Twelve Months Sales")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal TTMSales { get; set; }

        [Display(Name = "TTM Qty Sold", Description = "Trailing Twelve Months Qty Sold")]
        [ColumnGeneration(AggregateType = "Sum")]
        public int TTMQtySold { get; set; }

        [Display(Name = "PY Sales", Description = "Prior Year Sales (January 1 - December 31)")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal PYSales { get; set; }

        [Display(Name = "PY Qty Sold", Description = "Prior Year Quantity Sold (January 1 - December 31)")]
        [ColumnGeneration(AggregateType = "Sum")]
        public int PYQtySold { get; set; }

        /// <summary>
        /// Checking selects Suggested. Unchecking reverts to OriginalAdjustedMinMaxType only when
        /// Manual and Automatic are both clear. If another type was just checked, SetMinMaxType has
        /// already cleared this flag, and the guard keeps that new choice. If the original type is
        /// Suggested, unchecking the only set flag sets it again.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Suggested", Description = "This is the default for all items.")]
        [System.ComponentModel.ReadOnly(false)]
        public bool IsSuggestedType {
            get
            {
                return this._isSuggestedType;
            }
            set
            {
                if (value)
                {
                    this.SetMinMaxType(MinMaxAdjustedType.Suggested);
                }
                else if (!this.IsManualType && !this.IsAutomaticType)
                {
                    this.SetMinMaxType(this.OriginalAdjustedMinMaxType);
                }
            }
        }

        /// <summary>
        /// Same pattern as IsSuggestedType for Manual: a false value reverts to the original type
        /// only when neither other flag is set.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Manual", Description = "Can be utilized for potential items that may not be necessary to monitor Suggested Min/Max levels.")]
        [System.ComponentModel.ReadOnly(false)]
        public bool IsManualType {
            get
            {
                return this._isManualType;
            }
            set
            {
                if (value)
                {
                    this.SetMinMaxType(MinMaxAdjustedType.Manual);
                }
                else if (!this.IsSuggestedType && !this.IsAutomaticType)
                {
                    this.SetMinMaxType(this.OriginalAdjustedMinMaxType);
                }
            }
        }

        /// <summary>
        /// Same pattern for Automatic: false reverts to the original type only when Suggested and
        /// Manual are both clear.
        /// </summary>
        [Display(AutoGenerateField = true, Name = "Automatic", Description = "Selecting this type will automatically change your current Min/Max to match the system Suggested Min/Max when sales data is recalculated or settings are altered for a particular item.")]
        [System.ComponentModel.ReadOnly(false)]
        public bool IsAutomaticType {
            get
            {
                return _isAutomaticType;
            }
            set
            {
                if (value)
                {
                    this.SetMinMaxType(MinMaxAdjustedType.Automatic);
                }
                else if (!this.IsSuggestedType && !this.IsManualType)
                {
                    this.SetMinMaxType(this.OriginalAdjustedMinMaxType);
                }
            }
        }

        [Display(Name = "Last Updated", Description = "Date Last Updated")]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public DateTime? LastUpdateDateTime
        {
            get
            {
                return _lastUpdatedDateTime;
            }
            set
            {
                // Only the date part is kept, so a value at 15:45 is stored as midnight of the
                // same day; null stays null.
                _lastUpdatedDateTime = value.HasValue ? value.Value.Date : (DateTime?)null;
            }
        }

        [Display(AutoGenerateField = false)]
        public int? OriginalSuggestedMax { get; set; }

        [Display(AutoGenerateField = false)]
        public int? OriginalSuggestedMin { get; set; }

        #endregion

        /// <summary>
        /// Derives the three type flags from one value, so at most one is true. It then stores the
        /// enum and raises notifications for all four properties, even when nothing changed. Every
        /// write that changes the type ends here.
        /// </summary>
        private void SetMinMaxType(MinMaxAdjustedType minMaxType)
        {
            this._isSuggestedType = minMaxType == MinMaxAdjustedType.Suggested;
            this._isManualType = minMaxType == MinMaxAdjustedType.Manual;
            this._isAutomaticType = minMaxType == MinMaxAdjustedType.Automatic;
            this._adjustedMinMaxType = minMaxType;
            OnPropertyChanged("IsSuggestedType");
            OnPropertyChanged("IsManualType");
            OnPropertyChanged("IsAutomaticType");
            OnPropertyChanged("AdjustedMinMaxType");
        }

        private void SetAutoOrderType(string autoOrderType)
        {
            // "A" or "Y" sets IsAutoOrder and any other code, null and "N" included, clears it.
            // The raw code is stored unchanged in both branches.
            if( autoOrderType == "A" || autoOrderType == "Y")
            {
                this._isAutoOrder = true;
                this._currentAutoOrder = autoOrderType;
            }
            else
            {
                this._isAutoOrder = false;
                this._currentAutoOrder = autoOrderType;
            }
            OnPropertyChanged("IsAutoOrder");
            OnPropertyChanged("CurrentAutoOrder");
        }

        /// <summary>
        /// AlertValue gets the enum's integer value. AlertText is empty for None, "Insufficient
        /// Data" for InsufficientData and the member name for every other value; AlertColor matches
        /// against that name. No notification is raised here.
        /// </summary>
        private void SetAlertType(InventoryLevelAlertType alertType)
        {
            this._alert = alertType;
            this.AlertValue = (int)alertType;
            switch (alertType)
            {
                case InventoryLevelAlertType.None:
                    this.AlertText = "";
                    break;
                case InventoryLevelAlertType.InsufficientData:
                    this.AlertText = "Insufficient Data";
                    break;
                default:
                    this.AlertText = alertType.ToString();
                    break;
            }
        }

    }
}
