/*
 * Holds one pricing season for a company and store, with bindable properties that raise a change
 * notice on every set. The season's bounds are stored as separate month and day numbers. StartDate
 * and EndDate turn them into dates in the current year, and IsInEffectNow compares those dates to
 * today. Validation runs through the IDataErrorInfo indexer one property at a time. Error gathers
 * every property's message by calling that indexer for each property, and IsValid depends on
 * Error.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Data.Entity.Infrastructure;
using System.Text;
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
    public class ProductPricingSeason : DataLayerBase, IDataErrorInfo, INotifyPropertyChanged, IStandardFields, ICompanyStore
    {
        #region Implement INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // Returns quietly when nothing has subscribed. Every setter calls this even when the
            // assigned value equals the current one, so bound views refresh on any assignment.
            if (PropertyChanged != null)
                PropertyChanged(this, e);
        }

        #endregion

        #region Properties and Fields

        private long _ProductPricingSeasonID;
        public long ProductPricingSeasonID
        {
            get { return _ProductPricingSeasonID; }
            set
            {
                _ProductPricingSeasonID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProductPricingSeasonID"));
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
        /// Starts as an empty string, so a new record fails the name check until a non-blank name
        /// is set.
        /// </summary>
        private string _SeasonName = string.Empty;
        public string SeasonName
        {
            get { return _SeasonName; }
            set
            {
                _SeasonName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SeasonName"));
            }
        }

        /// <summary>
        /// The indexer accepts months 1 to 12. The default 0 for months and days fails validation,
        /// so all four month and day values must be set before the record is valid.
        /// </summary>
        private int _SeasonStartMonth;
        public int SeasonStartMonth
        {
            get { return _SeasonStartMonth; }
            set
            {
                _SeasonStartMonth = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SeasonStartMonth"));

            }
        }

        private int _SeasonStartDay;
        public int SeasonStartDay
        {
            get { return _SeasonStartDay; }
            set
            {
                _SeasonStartDay = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SeasonStartDay"));

            }
        }

        private int _SeasonEndMonth;
        public int SeasonEndMonth
        {
            get { return _SeasonEndMonth; }
            set
            {
                _SeasonEndMonth = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SeasonEndMonth"));

            }
        }

        private int _SeasonEndDay;
        public int SeasonEndDay
        {
            get { return _SeasonEndDay; }
            set
            {
                _SeasonEndDay = value;
                OnPropertyChanged(new PropertyChangedEventArgs("SeasonEndDay"));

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

        private bool _Active;
        public bool Active
        {
            get { return _Active; }
            set
            {
                _Active = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Active"));
            }
        }

        private ICollection<ProductPricingSeasonDetail> _ProductPricingSeasonDetails;
        /// <summary>
        /// Virtual so Entity Framework can override it in a proxy for lazy loading.
        /// </summary>
        public virtual ICollection<ProductPricingSeasonDetail> ProductPricingSeasonDetails
        {
            get
            {
                // Created on first read so callers can add details without a null check. Assigning
                // null through the setter just means the next read creates a fresh empty set.
                if (_ProductPricingSeasonDetails == null)
                {
                    _ProductPricingSeasonDetails = new HashSet<ProductPricingSeasonDetail>();
                }
                return _ProductPricingSeasonDetails;
            }
            set
            {
                _ProductPricingSeasonDetails = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProductPricingSeasonDetails"));

            }
        }


        #endregion

        #region IDataErrorInfo Members

        // Implementation of the Item property. 
        public string this[string propertyName]
        {
            get
            {
                // Each branch answers only for its own property name. Any other name falls through
                // to null, which IDataErrorInfo treats as no error.
                if (propertyName == "SeasonName" && string.IsNullOrWhiteSpace(SeasonName))
                {
                    return "The season name must be specified";
                }
                if (propertyName == "SeasonStartMonth")
                {
                    if (SeasonStartMonth < 1 || SeasonStartMonth > 12)
                    {
                        return "Invalid start month";
                    }
                }
                if (propertyName == "SeasonEndMonth")
                {
                    if (SeasonEndMonth < 1 || SeasonEndMonth > 12)
                    {
                        return "Invalid end month";
                    }
                }
                if (propertyName == "SeasonStartDay")
                {
                    DateTime dt = new DateTime();
                    // Checks the day against its month by building a month/day/year string for the
                    // current year and parsing it under the invariant culture. For example, month 2
                    // with day 30 fails in every year, and day 29 fails in non-leap years. A bad
                    // month also makes this parse fail, so an invalid month yields both the month
                    // and the day message.
                    if (!DateTime.TryParse(SeasonStartMonth.ToString() + "/" + SeasonStartDay.ToString() + "/" + DateTime.Today.Year.ToString(), CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                    {
                        return "Invalid start day";
                    }
                }
                if (propertyName == "SeasonEndDay")
                {
                    DateTime dt = new DateTime();
                    if (!DateTime.TryParse(SeasonEndMonth.ToString() + "/" + SeasonEndDay.ToString() + "/" + DateTime.Today.Year.ToString(), CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                    {
                        return "Invalid end day";
                    }
                }

                return null;

            }
        }

        public DateTime StartDate
        {
            get
            {
                DateTime dt = new DateTime();
                // The parse result is ignored. When the string does not parse, TryParse leaves dt
                // at DateTime.MinValue, and that is what callers get.
                DateTime.TryParse(SeasonStartMonth.ToString() + "/" + SeasonStartDay.ToString() + "/" + DateTime.Today.Year.ToString(), CultureInfo.InvariantCulture, DateTimeStyles.None, out dt);
                return dt;
            }
        }

        public DateTime EndDate
        {
            get
            {
                DateTime dt = new DateTime();
                // Built the same way as StartDate from the end month and day, always in the
                // current year. An unparsable pair yields DateTime.MinValue.
                DateTime.TryParse(SeasonEndMonth.ToString() + "/" + SeasonEndDay.ToString() + "/" + DateTime.Today.Year.ToString(), CultureInfo.InvariantCulture, DateTimeStyles.None, out dt);
                return dt;
            }
        }

        public bool IsInEffectNow
        {
            get
            {
                // Inclusive at both ends and compared by date only. A season from month 3 day 1 to
                // month 5 day 31 is in effect on both of those days and on every day between them.
                if (EndDate.Date < StartDate.Date)
                {
                    return StartDate.Date <= DateTime.Now.Date || EndDate.Date >= DateTime.Now.Date;
                }
                if (StartDate.Date <= DateTime.Now.Date)
                {
                    if (EndDate.Date >= DateTime.Now.Date)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        // IDataErrorInfo member, returns the errors of all properties. 
        public string Error
        {
            get
            {
                // Concatenate all the rules into a string.
                StringBuilder str = new StringBuilder();
                // Walks the component-model properties of this object, including Error and
                // IsValid, which the indexer answers with null. Messages appear in the order the
                // descriptors are returned, separated by commas.
                foreach (PropertyDescriptor prop in TypeDescriptor.GetProperties(this))
                {
                    // Get the error for the property. 
                    string val = this[prop.Name];
                    if (!String.IsNullOrEmpty(val))
                        str.Append((str.Length != 0 ? ", " : "") + val);
                }
                return str.ToString();
            }
        }

        /// <summary>
        /// True only when no property reports an error. Each read reruns every check against the
        /// current year.
        /// </summary>
        public bool IsValid { get { return string.IsNullOrEmpty(Error); } }



        #endregion


    }
}
