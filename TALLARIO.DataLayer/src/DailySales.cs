/*
 * Holds one product's sales for one company, store and date: units sold, SalesAmount and
 * COGSAmount, price, average cost, MinLevel and MaxLevel, and who last updated it from which
 * machine. Each property wraps a private field, and its setter first writes the field and then
 * calls OnPropertyChanged with the property's own name, so a PropertyChanged subscriber sees every
 * assignment. Product is a virtual navigation reference that Entity Framework can fill in,
 * separate from the ProductID number.
 */
using System;
using System.ComponentModel;
using System.Data.Entity;
using System.Diagnostics.CodeAnalysis;
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
    /// <summary>
    /// Declares its own PropertyChanged event and a private raiser, and every setter below goes
    /// through that raiser rather than anything in DataLayerBase.
    /// </summary>
    public class DailySales : DataLayerBase
    {
        private int _DailySalesID;
        public int DailySalesID
        {
            get { return _DailySalesID; }
            set
            {
                _DailySalesID = value;
                // The notification comes after the write, so a handler reading DailySalesID sees
                // the new value. It fires on every assignment, even when the value is unchanged.
                OnPropertyChanged(new PropertyChangedEventArgs("DailySalesID"));
            }
        }

        private int _CompanyID;
        public int CompanyID
        {
            get { return _CompanyID; }
            set
            {
                _CompanyID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CompanyID"));
            }
        }

        private int _StoreID;
        public int StoreID
        {
            get { return _StoreID; }
            set
            {
                _StoreID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StoreID"));
            }
        }

        /// <summary>
        /// ProductID is a long while CompanyID and StoreID are int, so code that copies it into an
        /// int needs a cast and a range check.
        /// </summary>
        private long _ProductID;
        public long ProductID
        {
            get { return _ProductID; }
            set
            {
                _ProductID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProductID"));
            }
        }

        /// <summary>
        /// Until it is set, SalesDate holds default(DateTime), which is DateTime.MinValue. No
        /// setter here checks it against any range.
        /// </summary>
        private DateTime _SalesDate;
        public DateTime SalesDate
        {
            get { return _SalesDate; }
            set
            {
                _SalesDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SalesDate"));
            }
        }

        private int _SalesUnits;
        public int SalesUnits
        {
            get { return _SalesUnits; }
            set
            {
                _SalesUnits = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SalesUnits"));
            }
        }

        /// <summary>
        /// The money fields are decimal, so base-10 amounts stay exact in arithmetic: 3 × 1.10m is
        /// exactly 3.30m, where double would give a binary approximation.
        /// </summary>
        private decimal _SalesAmount;
        public decimal SalesAmount
        {
            get { return _SalesAmount; }
            set
            {
                _SalesAmount = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SalesAmount"));
            }
        }

        private decimal _COGSAmount;
        public decimal COGSAmount
        {
            get { return _COGSAmount; }
            set
            {
                _COGSAmount = value;
                OnPropertyChanged(new PropertyChangedEventArgs("COGSAmount"));
            }
        }

        private decimal _Price;
        public decimal Price
        {
            get { return _Price; }
            set
            {
                _Price = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Price"));
            }
        }

        private decimal _AverageCost;
        public decimal AverageCost
        {
            get { return _AverageCost; }
            set
            {
                _AverageCost = value;
                OnPropertyChanged(new PropertyChangedEventArgs("AverageCost"));
            }
        }

        /// <summary>
        /// MinLevel and MaxLevel accept any int, including negatives, and nothing here checks that
        /// MinLevel is at most MaxLevel.
        /// </summary>
        private int _MinLevel;
        public int MinLevel
        {
            get { return _MinLevel; }
            set
            {
                _MinLevel = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MinLevel"));
            }
        }

        private int _MaxLevel;
        public int MaxLevel
        {
            get { return _MaxLevel; }
            set
            {
                _MaxLevel = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MaxLevel"));
            }
        }

        private int _UpdateUserID;
        public int UpdateUserID
        {
            get { return _UpdateUserID; }
            set
            {
                _UpdateUserID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID"));
            }
        }

        private DateTime _UpdateDateTime;
        public DateTime UpdateDateTime
        {
            get { return _UpdateDateTime; }
            set
            {
                _UpdateDateTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime"));
            }
        }

        /// <summary>
        /// Starts as string.Empty, so a new record reads as empty text, but the setter stores null
        /// if it is given null.
        /// </summary>
        private string _UpdateMachineName = string.Empty;
        public string UpdateMachineName
        {
            get { return _UpdateMachineName; }
            set
            {
                _UpdateMachineName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName"));
            }
        }

        private Product _Product;
        /// <summary>
        /// virtual lets Entity Framework substitute a proxy that lazy-loads the product. Setting it
        /// raises "Product" but leaves ProductID untouched in this class.
        /// </summary>
        public virtual Product Product
        {
            get { return _Product; }
            set
            {
                _Product = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Product"));
            }
        }



        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// The null check is needed because the event field is null when nobody subscribes.
        /// Handlers run synchronously inside the setter, and if one throws, the exception leaves
        /// the setter after the field has already changed.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }
    }
}
