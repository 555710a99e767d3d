/*
 * Extends the product information model with sales-analysis figures: lead time, current and
 * suggested rate lists, and a turn value. Each backed property stores its field, then calls the
 * inherited OnPropertyChanged with its own name.
 */
using TALLARIO.DataLayer.UIModel;
using System;
using System.Collections.ObjectModel;

namespace UIModels.InventoryManagement
{
    public class ProductSalesAnalysisUIModel : ProductInformationUIModel
    {
        #region Member Variables

        private Nullable<int> _leadTimeDays;
        private Nullable<decimal> _leadTimeDemand;

        private ObservableCollection<SalesAnalysisRateModel> _currentRate;
        private ObservableCollection<SalesAnalysisRateModel> _suggestedRate;

        private decimal _turnValue;
        #endregion
        #region Public Properties
        /// <summary>
        /// Auto-property, so setting it makes no OnPropertyChanged call, unlike the properties
        /// below.
        /// </summary>
        public decimal EstimatedWeeklySalesUnits { get; set; }

        public Nullable<decimal> LeadTimeDemand
        {
            get { return _leadTimeDemand; }
            // The string passed must match the property name exactly, so renaming the property
            // means changing both.
            set { _leadTimeDemand = value; OnPropertyChanged("LeadTimeDemand"); }
        }

        public Nullable<int> LeadTimeDays
        {
            get { return _leadTimeDays; }
            set { _leadTimeDays = value; OnPropertyChanged("LeadTimeDays"); }
        }
        /// <summary>
        /// Only replacing the whole collection goes through this setter; adding or removing items
        /// is announced by ObservableCollection itself.
        /// </summary>
        public ObservableCollection<SalesAnalysisRateModel> CurrentRate
        {
            get { return _currentRate; }
            set { _currentRate = value; OnPropertyChanged("CurrentRate"); }
        }

        public ObservableCollection<SalesAnalysisRateModel> SuggestedRate
        {
            get { return _suggestedRate; }
            set { _suggestedRate = value; OnPropertyChanged("SuggestedRate"); }
        }

        public decimal TurnValue
        {
            get { return _turnValue; }
            set { _turnValue = value; OnPropertyChanged("TurnValue"); }
        }
        #endregion
    }

    /// <summary>
    /// Plain quantity-and-days pair with no change notification.
    /// </summary>
    public class SalesAnalysisRateModel
    {
        #region Public Properties

        public decimal Quantity { get; set; }
        public decimal Days { get; set; }
        #endregion
    }
}
