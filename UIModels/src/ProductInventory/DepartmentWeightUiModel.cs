/*
 * A bindable row model for one department's weekly weights, shown as a grid whose columns come
 * from the Display, DisplayFormat and ColumnGeneration attributes. Fields marked
 * AutoGenerateField=false stay out of that grid. Each period setter stores its value, raises
 * change notices for itself and for the computed PeriodTotal, and sets IsDirty. IsModelValid
 * checks the whole row, while the IDataErrorInfo indexer returns a message for one cell at a time.
 * Nothing in this class clears IsDirty.
 */
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using AxisCommonModel.Attributes;
using Prism.Mvvm;

namespace UIModels.ProductInventory
{
    /// <summary>
    /// One department's share of the last eight weeks, in whole percents, plus its safety stock
    /// percent for reordering.
    /// </summary>
    public class DepartmentWeightUiModel : BindableBase, IDataErrorInfo
    {
        /// <summary>
        /// Key of the stored row; hidden from generated columns, as are CompanyId and StoreId.
        /// </summary>
        private long _departmentWeightId;
        private int _companyId;
        private int _storeId;
        /// <summary>
        /// _period0 holds last week and _period7 holds eight weeks ago, matching the Display names
        /// on Period0 through Period7.
        /// </summary>
        private int _period0;
        private int _period1;
        private int _period2;
        private int _period3;
        private int _period4;
        private int _period5;
        private int _period6;
        private int _period7;
        private int _safetyStock;
        /// <summary>
        /// Starts empty rather than null, so a new row reads as a blank Department.
        /// </summary>
        private string _department = string.Empty;
        [Display(AutoGenerateField = false)]
        public long DepartmentWeightId
        {
            get { return _departmentWeightId; }
            // SetProperty raises a change only when the value differs, and it leaves IsDirty
            // alone, so editing the id fields or Department never marks the row dirty.
            set { SetProperty(ref _departmentWeightId, value); }
        }

        [Display(AutoGenerateField = false)]
        public int CompanyId
        {
            get { return _companyId; }
            set { SetProperty(ref _companyId, value); }
        }

        [Display(AutoGenerateField = false)]
        public int StoreId
        {
            get { return _storeId; }
            set { SetProperty(ref _storeId, value); }
        }

        /// <summary>
        /// Department gets a 200-wide column, while every percent column is 96 wide.
        /// </summary>
        [Display(Name = "Department", Description = "Department"), ColumnGeneration(Width=200)]
        public string Department
        {
            get { return _department; }
            set { SetProperty(ref _department, value); }
        }

        /// <summary>
        /// The escaped percent sign is a literal, so 25 shows as "25%" instead of being multiplied
        /// by 100.
        /// </summary>
        [Display(Name = "Last Week", Description = "Last Week"),DisplayFormat(DataFormatString = "{0:0\\%}"), ColumnGeneration(Width=96), ReadOnly(false)]
        public int Period0
        {
            get { return _period0; }
            set
            {
                _period0 = value;
                OnPropertyChanged("Period0");
                // PeriodTotal has no backing field, so each period setter must announce it or the
                // Total column goes stale.
                OnPropertyChanged(() => PeriodTotal);
                // Set even when the value is unchanged, unlike the SetProperty setters above.
                IsDirty = true;
            }
        }

        /// <summary>
        /// Same pattern as Period0: store the value, raise Period1, raise PeriodTotal, then mark
        /// the row dirty.
        /// </summary>
        [Display(Name = "2 Weeks Ago", Description = "2 Weeks Ago"), DisplayFormat(DataFormatString = "{0:0\\%}"), ColumnGeneration(Width = 96),ReadOnly(false)]
        public int Period1
        {
            get { return _period1; }
            set
            {
                _period1 = value;
                OnPropertyChanged("Period1");
                // For example, if Period1 goes from 15 to 20 while the other seven weeks hold 85,
                // the Total column refreshes to 105%.
                OnPropertyChanged(() => PeriodTotal);
                IsDirty = true;
            }
        }

        [Display(Name = "3 Weeks Ago", Description = "3 Weeks Ago"), DisplayFormat(DataFormatString = "{0:0\\%}"), ColumnGeneration(Width = 96), ReadOnly(false)]
        public int Period2
        {
            get { return _period2; }
            set
            {
                _period2 = value;
                OnPropertyChanged("Period2");
                OnPropertyChanged(() => PeriodTotal);
                IsDirty = true;
            }
        }

        [Display(Name = "4 Weeks Ago", Description = "4 Weeks Ago"), DisplayFormat(DataFormatString = "{0:0\\%}"), ColumnGeneration(Width = 96), ReadOnly(false)]
        public int Period3
        {
            get { return _period3; }
            set
            {
                _period3 = value;
                OnPropertyChanged("Period3");
                OnPropertyChanged(() => PeriodTotal);
                IsDirty = true;
            }
        }

        [Display(Name = "5 Weeks Ago", Description = "5 Weeks Ago"), DisplayFormat(DataFormatString = "{0:0\\%}"), ColumnGeneration(Width = 96), ReadOnly(false)]
        public int Period4
        {
            get { return _period4; }
            set
            {
                _period4 = value;
                OnPropertyChanged("Period4");
                OnPropertyChanged(() => PeriodTotal);
                IsDirty = true;
            }
        }

        [Display(Name = "6 Weeks Ago", Description = "6 Weeks Ago"), DisplayFormat(DataFormatString = "{0:0\\%}"), ColumnGeneration(Width = 96), ReadOnly(false)]
        public int Period5
        {
            get { return _period5; }
            set
            {
                _period5 = value;
                OnPropertyChanged("Period5");
                OnPropertyChanged(() => PeriodTotal);
                IsDirty = true;
            }
        }

        [Display(Name = "7 Weeks Ago", Description = "7 Weeks Ago"), DisplayFormat(DataFormatString = "{0:0\\%}"), ColumnGeneration(Width = 96), ReadOnly(false)]
        public int Period6
        {
            get { return _period6; }
            set
            {
                _period6 = value;
                OnPropertyChanged("Period6");
                OnPropertyChanged(() => PeriodTotal);
                IsDirty = true;
            }
        }

        [Display(Name = "8 Weeks Ago", Description = "8 Weeks Ago"), DisplayFormat(DataFormatString = "{0:0\\%}"), ColumnGeneration(Width = 96), ReadOnly(false)]
        public int Period7
        {
            get { return _period7; }
            set
            {
                _period7 = value;
                OnPropertyChanged("Period7");
                OnPropertyChanged(() => PeriodTotal);
                // Period7 follows the same steps, so all eight week columns feed PeriodTotal in
                // the same way.
                IsDirty = true;
            }
        }

        /// <summary>
        /// Sum of the eight weeks; for example 20, 15, 15, 10, 10, 10, 10, 10 gives 100.
        /// </summary>
        [Display(Name = "Total", Description = "Total"), DisplayFormat(DataFormatString = "{0:0\\%}"), ColumnGeneration(Width = 96)]
      
        public int PeriodTotal { get { return Period0 + Period1 + Period2 + Period3 + Period4 + Period5 + Period6 + Period7; } }

        /// <summary>
        /// Safety stock is not part of PeriodTotal, so its setter raises only its own name.
        /// </summary>
        [Display(Name = "Safety Stock", Description = "Safety Stock"), DisplayFormat(DataFormatString = "{0:0\\%}"), ColumnGeneration(Width = 96), ReadOnly(false)]
        public int SafetyStock
        {
            get { return _safetyStock; }
            set
            {
                _safetyStock = value;
                OnPropertyChanged("SafetyStock");
                // Marks the row dirty even when the value is unchanged.
                IsDirty = true;
            }
        }

        /// <summary>
        /// Plain auto-property with no change notice, so a binding to IsDirty does not refresh when
        /// a setter flips it.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public bool IsDirty { get; set; }

        /// <summary>
        /// Example: weeks 20, 15, 15, 10, 10, 10, 10, 10 with safety stock 25 pass. Raising Period0
        /// to 21 makes the total 101 and fails the check, and a safety stock of 101 also fails.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public bool IsModelValid
        {
            get {
                // Weights must add up to exactly 100 and none may be negative, which with the total
                // also keeps each one at or below 100.
                return PeriodTotal == 100 &&
                       Period0 >= 0 && Period1 >= 0 && Period2 >= 0 && Period3 >= 0 &&
                       Period4 >= 0 && Period5 >= 0 && Period6 >= 0 && Period7 >= 0 &&
                       SafetyStock >= 0 && SafetyStock <= 100;
            }
        }

        /// <summary>
        /// The comparison is ordinal and case-sensitive, so only a Department exactly equal to this
        /// literal makes CanDelete false.
        /// </summary>
        [Display(AutoGenerateField=false)]
        public bool CanDelete { get { return _department != "Department Default"; } }
        /// <summary>
        /// Returning null reports no object-level error, so only the per-column messages from the
        /// indexer reach the UI.
        /// </summary>
        string IDataErrorInfo.Error { get { return null; } }

        /// <summary>
        /// Exposed through IDataErrorInfo, so bindings that validate on data errors see these
        /// messages.
        /// </summary>
        public string this[string columnName]
        {
            // The indexer checks only the nine editable names and never the sum. PeriodTotal and
            // Department always get null, so a row totaling 105 shows no cell error even though
            // IsModelValid is false.
            get
            {
                // Negative test runs first, so a value gets the under-zero message before the
                // over-100 one. Bounds 0 and 100 are allowed.
                if (columnName == "Period0" && Period0 < 0 || columnName == "Period1" && Period1 < 0 || columnName == "Period2" && Period2 < 0 || columnName == "Period3" && Period3 < 0 || columnName == "Period4" && Period4 < 0 || columnName == "Period5" && Period5 < 0 || columnName == "Period6" && Period6 < 0 || columnName == "Period7" && Period7 < 0 || columnName == "SafetyStock" && SafetyStock < 0)
                {
                    // For example, Period3 set to -5 gets this message.
                    return "Value cannot be less than 0.";
                }
                if (columnName == "Period0" && Period0 > 100 || columnName == "Period1" && Period1 > 100 || columnName == "Period2" && Period2 > 100 || columnName == "Period3" && Period3 > 100 || columnName == "Period4" && Period4 > 100 || columnName == "Period5" && Period5 > 100 || columnName == "Period6" && Period6 > 100 || columnName == "Period7" && Period7 > 100 || columnName == "SafetyStock" && SafetyStock > 100)
                {
                    // For example, SafetyStock set to 150 gets this message. Period0 at 120 lands
                    // here too, although its total also fails IsModelValid.
                    return "Value cannon be greater than 100.";
                }
                // Null tells the binding that this column has no error.
                return null;
            }
        }
    }
}
