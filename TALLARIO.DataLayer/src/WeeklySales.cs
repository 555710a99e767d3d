/*
 * Holds one product's sales figures for one week at a company and store: units, sales and cost
 * amounts, an optional eight-week unit average, price, average cost, minimum and maximum levels,
 * audit fields and the Product reference. Each setter stores its value as given and raises
 * PropertyChanged with the property's name. The class stores these figures but computes none of
 * them, including the eight-week average.
 */
using System;
using System.ComponentModel;


namespace TALLARIO.DataLayer
{
    public class WeeklySales : DataLayerBase
    {
        public WeeklySales()
        {
        }
        #region Component Model
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when a handler is attached. Each setter passes a new
        /// PropertyChangedEventArgs, even when the value did not change.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }
        #endregion
        #region Properties
        int _WeeklySalesID;
        public int WeeklySalesID
        {
            get 
            {
                return _WeeklySalesID;
            }
            set 
            {
                _WeeklySalesID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("WeeklySalesID"));
            }
        }
        int _CompanyID;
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
        int _StoreID;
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
        /// <summary>
        /// ProductID is a long, while CompanyID and StoreID are ints. It is not kept in step with
        /// the Product reference below.
        /// </summary>
        long _ProductID;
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
        /// <summary>
        /// Stored exactly as assigned, including any time of day. Nothing here moves it to a
        /// particular weekday, so two records for the same week can differ if callers supply
        /// different dates.
        /// </summary>
        DateTime _WeekBeginningDate;
        public DateTime WeekBeginningDate
        {
            get 
            {
                return _WeekBeginningDate;
            }
            set 
            {
                _WeekBeginningDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("WeekBeginningDate"));
            }
        }
        /// <summary>
        /// SalesUnits is an int count, while SalesAmount and COGSAmount are decimals. None of them
        /// is checked for sign, so negative values are stored as given.
        /// </summary>
        int _SalesUnits;
        public int SalesUnits
        {
            get 
            {
                return _SalesUnits;
            }
            set 
            {
                _SalesUnits = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SalesUnits"));
            }
        }
        decimal _SalesAmount;
        public decimal SalesAmount
        {
            get 
            {
                return _SalesAmount;
            }
            set 
            {
                _SalesAmount = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SalesAmount"));
            }
        }
        decimal _COGSAmount;
        public decimal COGSAmount
        {
            get 
            {
                return _COGSAmount;
            }
            set 
            {
                _COGSAmount = value;
                OnPropertyChanged(new PropertyChangedEventArgs("COGSAmount"));
            }
        }
        /// <summary>
        /// The only nullable figure, so null stays distinct from a zero average and readers must
        /// handle the missing case. The other amounts default to zero.
        /// </summary>
        decimal? _Avg8WeeksSaleUnits;
        public decimal? Avg8WeeksSaleUnits
        {
            get 
            {
                return _Avg8WeeksSaleUnits;
            }
            set 
            {
                _Avg8WeeksSaleUnits = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Avg8WeeksSaleUnits"));
            }
        }
        decimal _Price;
        public decimal Price
        {
            get 
            {
                return _Price;
            }
            set 
            {
                _Price = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Price"));
            }
        }
        decimal _AverageCost;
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
        /// <summary>
        /// The setters do not compare MinLevel with MaxLevel, so a pair such as MinLevel 10 and
        /// MaxLevel 4 is accepted as given.
        /// </summary>
        int _MinLevel;
        public int MinLevel
        {
            get 
            {
                return _MinLevel;
            }
            set 
            {
                _MinLevel = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MinLevel"));
            }
        }
        int _MaxLevel;
        public int MaxLevel
        {
            get 
            {
                return _MaxLevel;
            }
            set 
            {
                _MaxLevel = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MaxLevel"));
            }
        }
        int _UpdateUserID;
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
        /// <summary>
        /// Stays DateTime.MinValue until assigned; the audit fields are not filled in
        /// automatically.
        /// </summary>
        DateTime _UpdateDateTime;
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
        string _UpdateMachineName = string.Empty;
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
        Product _Product;
        /// <summary>
        /// Virtual so a derived type can override it. Assigning a Product leaves ProductID
        /// unchanged, and setting ProductID does not change this reference.
        /// </summary>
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
        #endregion
    }
}
