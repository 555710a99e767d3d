/*
 * Links a product to range lane use for a company and store, with a range type, a session count,
 * an optional duration and an optional overage rule, plus the parties that reference it. Every
 * setter raises PropertyChanged with its own property name. The indexer checks that a range type
 * and a duration are present, Error gathers those messages across all properties, and IsValid is
 * true when no message is found.
 */
namespace TALLARIO.DataLayer
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Text;

    /// <summary>
    /// Represents the LaneProduct table in the database.
    /// </summary>
    public class LaneProduct : DataLayerBase, INotifyPropertyChanged, IDataErrorInfo
    {
        private int _LaneProductID;
        private int _CompanyID;
        private int _StoreID;
        private long _ProductID;
        private bool _IsPrimary;
        private int _SessionCount;
        /// <summary>
        /// Starts as an empty string, which the indexer treats as missing, so a new lane product
        /// fails validation until a range type is set.
        /// </summary>
        private string _RangeType = string.Empty;
        private int _UpdateUserID;
        private string _UpdateMachineID = string.Empty;
        private DateTime _UpdateDateTime;
        private bool _Active;
        /// <summary>
        /// Nullable, so a lane product may have no overage; the RangeOverage navigation is then
        /// expected to stay null as well.
        /// </summary>
        private int? _RangeOverageID;
        private int? _RangeDuration;
        private Product _Product;
        private RangeOverage _RangeOverage;
        private ICollection<RangeParty> _RangeParties;

        public event PropertyChangedEventHandler PropertyChanged;

        public LaneProduct()
        {
        }

        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        public int LaneProductID
        {
            get
            {
                return _LaneProductID;
            }

            set
            {
                _LaneProductID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LaneProductID"));
            }
        }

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

        public bool IsPrimary
        {
            get
            {
                return _IsPrimary;
            }

            set
            {
                _IsPrimary = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsPrimary"));
            }
        }

        public int SessionCount
        {
            get
            {
                return _SessionCount;
            }

            set
            {
                _SessionCount = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SessionCount"));
            }
        }

        public string RangeType
        {
            get
            {
                return _RangeType;
            }

            set
            {
                _RangeType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RangeType"));
            }
        }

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

        public string UpdateMachineID
        {
            get
            {
                return _UpdateMachineID;
            }

            set
            {
                _UpdateMachineID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineID"));
            }
        }

        public bool Active
        {
            get
            {
                return _Active;
            }

            set
            {
                _Active = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Active"));
            }
        }

        public int? RangeOverageID
        {
            get
            {
                return _RangeOverageID;
            }

            set
            {
                _RangeOverageID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RangeOverageID"));
            }
        }

        public int? RangeDuration
        {
            get
            {
                return _RangeDuration;
            }

            set
            {
                _RangeDuration = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RangeDuration"));
            }
        }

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

        public virtual RangeOverage RangeOverage
        {
            get
            {
                return _RangeOverage;
            }

            set
            {
                _RangeOverage = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RangeOverage"));
            }
        }

        /// <summary>
        /// Creates an empty HashSet on first read, so callers can enumerate or add parties without
        /// checking for null.
        /// </summary>
        public virtual ICollection<RangeParty> RangeParties
        {
            get
            {
                if (_RangeParties == null)
                {
                    _RangeParties = new HashSet<RangeParty>();
                }

                return _RangeParties;
            }

            set
            {
                _RangeParties = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RangeParties"));
            }
        }

        #region IDataErrorInfo Interface

        /// <summary>
        /// Only two property names are checked; every other name returns null, which binding code
        /// treats as valid.
        /// </summary>
        public string this[string propertyName]
        {
            get
            {
                // Whitespace-only text counts as missing, the same as null or empty.
                if (propertyName == "RangeType" && (string.IsNullOrWhiteSpace(this.RangeType)))
                {
                    return "Range Type must be specified";
                }
                else if (propertyName == "RangeDuration")
                {
                    // A null int? formats to an empty string, so this check fails only when no
                    // duration is set; zero or negative durations still pass.
                    if (string.IsNullOrWhiteSpace(this.RangeDuration.ToString()))
                    {
                        return "Range Duration must be specified";
                    }
                }

                // Reached for every unchecked name, and for both checked names when their values
                // are present.
                return null;
            }
        }

        public string Error
        {
            get
            {
                StringBuilder errors = new StringBuilder();
                // Walks every public property and passes its name to the indexer; the getters of
                // Error and IsValid are never called from here, so there is no recursion.
                foreach (PropertyDescriptor descriptor in TypeDescriptor.GetProperties(this))
                {
                    string errorText = this[descriptor.Name];
                    if (!string.IsNullOrEmpty(errorText))
                    {
                        // The separator is added only after the first message, giving "A, B" with
                        // no leading comma.
                        errors.Append((errors.Length != 0 ? ", " : "") + errorText);
                    }
                }

                return errors.ToString();
            }
        }

        public bool IsValid
        {
            get
            {
                // Runs the whole reflection scan on every read, so a fresh answer is computed each
                // time rather than cached.
                return string.IsNullOrEmpty(this.Error);
            }
        }

        #endregion
    }
}
