/*
 * Holds one membership incentive and turns it into display text and validation results. Every
 * property setter stores its value and raises PropertyChanged through OnPropertyChanged, so bound
 * views refresh. The three child collections are created empty the first time they are read.
 * SetFormattedIncentiveValue must be called explicitly to fill FormattedIncentiveValue from
 * IncentiveType, PercentageDiscount and DollarDiscount, and it is not rerun when those values
 * change. The IDataErrorInfo members check only PercentageDiscount, and IsValid folds their result
 * into one flag.
 */
namespace TALLARIO.DataLayer
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;
    using System.Text;

    using AxisConstantLibrary.Enums;
    using TALLARIO.DataLayer.Interfaces;

    public class MembershipIncentive : DataLayerBase, IDataErrorInfo, INotifyPropertyChanged, IStandardFields, ICompanyStore
    {
        private int _MembershipIncentiveID;
        private int _CompanyID;
        private int _StoreID;
        private int _MembershipID;
        /// <summary>
        /// Starts as an empty string, so Description reads as non-null until a caller assigns null.
        /// </summary>
        private string _Description = String.Empty;
        /// <summary>
        /// Stored as a fraction, not a whole percent: 0.10 means 10 percent. This is the form the
        /// indexer below validates, and the P format multiplies it by 100 for display.
        /// </summary>
        private decimal _PercentageDiscount;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        private string _UpdateMachineName = String.Empty;
        private bool _Active;
        /// <summary>
        /// Nullable; only incentive types 1 and 3 read it when building the display text.
        /// </summary>
        private decimal? _DollarDiscount;
        private Guid _DataSyncKey;
        /// <summary>
        /// Selects the text built by SetFormattedIncentiveValue: types 0 and 2 use
        /// PercentageDiscount, types 1 and 3 use DollarDiscount.
        /// </summary>
        private byte _IncentiveType;
        private Membership _Membership;
        private ICollection<MembershipIncentiveProduct> _MembershipIncentiveProducts;
        private ICollection<MembershipIncentiveAttributeDescriptor> _MembershipIncentiveAttributeDescriptors;
        private ICollection<DiscountDetail> _DiscountDetails;
        /// <summary>
        /// Has no initializer, so FormattedIncentiveValue returns null until
        /// SetFormattedIncentiveValue or its setter assigns it.
        /// </summary>
        private string formattedIncentiveValue;

        public MembershipIncentive() { }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when a handler is subscribed. Setters call this on every
        /// assignment, even when the new value equals the old one, so listeners can receive
        /// repeated notifications.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
                PropertyChanged.Invoke(this, e);
        }

        public int MembershipIncentiveID
        {
            get { return _MembershipIncentiveID; }
            set
            {
                _MembershipIncentiveID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MembershipIncentiveID"));
            }
        }
        public int CompanyID
        {
            get { return _CompanyID; }
            set
            {
                _CompanyID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CompanyID"));
            }
        }
        public int StoreID
        {
            get { return _StoreID; }
            set
            {
                _StoreID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StoreID"));
            }
        }
        public int MembershipID
        {
            get { return _MembershipID; }
            set
            {
                _MembershipID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MembershipID"));
            }
        }
        public string Description
        {
            get { return _Description; }
            set
            {
                _Description = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Description"));
            }
        }
        public decimal PercentageDiscount
        {
            get { return _PercentageDiscount; }
            set
            {
                _PercentageDiscount = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PercentageDiscount"));
            }
        }
        public int UpdateUserID
        {
            get { return _UpdateUserID; }
            set
            {
                _UpdateUserID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID"));
            }
        }
        public DateTime UpdateDateTime
        {
            get { return _UpdateDateTime; }
            set
            {
                _UpdateDateTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime"));
            }
        }
        public string UpdateMachineName
        {
            get { return _UpdateMachineName; }
            set
            {
                _UpdateMachineName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateMachineName"));
            }
        }
        public bool Active
        {
            get { return _Active; }
            set
            {
                _Active = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Active"));
            }
        }
        public decimal? DollarDiscount
        {
            get { return _DollarDiscount; }
            set
            {
                _DollarDiscount = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DollarDiscount"));
            }
        }
        public Guid DataSyncKey
        {
            get { return _DataSyncKey; }
            set
            {
                _DataSyncKey = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DataSyncKey"));
            }
        }
        public byte IncentiveType
        {
            get { return _IncentiveType; }
            set
            {
                _IncentiveType = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IncentiveType"));
            }
        }

        public virtual Membership Membership
        {
            get { return _Membership; }
            set
            {
                _Membership = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Membership"));
            }
        }

        public virtual ICollection<MembershipIncentiveProduct> MembershipIncentiveProducts
        {
            get
            {
                // Lazily creates an empty HashSet so callers can add children without a null
                // check. This path raises no PropertyChanged, and assigning null makes the next
                // read create a fresh empty set.
                if (_MembershipIncentiveProducts == null)
                {
                    _MembershipIncentiveProducts = new HashSet<MembershipIncentiveProduct>();
                }
                return _MembershipIncentiveProducts;
            }
            set
            {
                _MembershipIncentiveProducts = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MembershipIncentiveProducts"));
            }
        }

        public virtual ICollection<MembershipIncentiveAttributeDescriptor> MembershipIncentiveAttributeDescriptors

        {
            get
            {
                // Same lazy creation as MembershipIncentiveProducts, with the same behaviour after
                // a null assignment.
                if (_MembershipIncentiveAttributeDescriptors == null)
                {
                    _MembershipIncentiveAttributeDescriptors = new HashSet<MembershipIncentiveAttributeDescriptor>();
                }
                return _MembershipIncentiveAttributeDescriptors;
            }
            set
            {
                _MembershipIncentiveAttributeDescriptors = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MembershipIncentiveAttributeDescriptors"));
            }
        }

        public virtual ICollection<DiscountDetail> DiscountDetails
        {
            get
            {
                // Same lazy creation as the two collections above.
                if (_DiscountDetails == null)
                {
                    _DiscountDetails = new HashSet<DiscountDetail>();
                }
                return _DiscountDetails;
            }
            set
            {
                _DiscountDetails = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DiscountDetails"));
            }
        }

        /// <summary>
        /// Builds the display text from the current values, using the current culture, and assigns
        /// it through FormattedIncentiveValue, which raises PropertyChanged. Example: type 0 with
        /// PercentageDiscount 0.1 gives 10.00 with the culture's percent sign, followed by " Off
        /// Retail".
        /// </summary>
        public void SetFormattedIncentiveValue()
        {
            // Stays empty when IncentiveType is outside 0 to 3, because no branch matches.
            var value = string.Empty;

            //percentage off retail
            if (IncentiveType == (int)MembershipIncentiveTypeEnum.PercentOff)
            {
                value = String.Format("{0:P}", PercentageDiscount) + " Off Retail";
            }

            //dollar off retail
            if (IncentiveType == (int)MembershipIncentiveTypeEnum.DollarOff)
            {
                // A null DollarDiscount makes String.Format insert nothing, which leaves only "
                // Off Retail".
                value = String.Format("{0:C}", DollarDiscount) + " Off Retail";
            }

            //retail PLUS percentage over average cost
            if (IncentiveType == (int)MembershipIncentiveTypeEnum.PercentOverAverage)
            {
                value = String.Format("{0:P}", PercentageDiscount) + " Over Avg Cost";
            }

            //retail PLUS amount over average cost
            if (IncentiveType == (int)MembershipIncentiveTypeEnum.DollarOverAverage)
            {
                // The same null behaviour gives just " Over Avg Cost" when DollarDiscount is null.
                value = String.Format("{0:C}", DollarDiscount) + " Over Avg Cost";
            }

            FormattedIncentiveValue = value;
        }

        /// <summary>
        /// Holds only what was last assigned; it is not recomputed from the discount fields when
        /// read.
        /// </summary>
        public string FormattedIncentiveValue
        {
            get { return formattedIncentiveValue; }
            set
            {
                formattedIncentiveValue = value;
                OnPropertyChanged(new PropertyChangedEventArgs("FormattedIncentiveValue"));
            }
        }

        #region | IDataErrorInfo |

        public string this[string propertyName]
        {
            get
            {
                // Only PercentageDiscount is checked. Every other name, including unknown ones,
                // returns null, meaning no error.
                if (propertyName == "PercentageDiscount")
                {
                    // The bound includes 1 itself: 0.99 passes and 1.00 fails. Only the upper
                    // bound is checked, and the check runs for every IncentiveType, so a
                    // dollar-type incentive that keeps an old percentage of 1 or more is still
                    // invalid.
                    if (PercentageDiscount >= 1)
                    {
                        return "The percentage discount must not exceed 1.00 (a 10 percent discount would be entered as 0.10)";
                    }
                    return null;
                }
                return null;
            }
        }

        public string Error
        {
            get
            {
                var builder = new StringBuilder();
                // Asks the indexer about every property the type descriptor reports and joins
                // non-empty messages with ", ". With the current indexer, the result is either
                // empty or the single percentage message.
                foreach (PropertyDescriptor descriptor in TypeDescriptor.GetProperties(this))
                {
                    var error = this[descriptor.Name];
                    if (!string.IsNullOrEmpty(error))
                    {
                        builder.Append((builder.Length != 0 ? ", " : "") + error);
                    }
                }
                return builder.ToString();
            }
        }

        /// <summary>
        /// True when Error is null or empty. Because of this, every read walks all properties
        /// again.
        /// </summary>
        public bool IsValid { get { return string.IsNullOrEmpty(Error); } }

        #endregion | IDataErrorInfo |
    }
}
