/*
 * Holds saved billing details for one customer's recurring membership payments: name and address,
 * card expiration, last four digits, a contract customer number and an optional link to a
 * MembershipMember row. Mapped setters store the value and raise PropertyChanged. A clear card
 * number can be supplied through CustomerNumberClear; setting it blanks the stored last four.
 * CustomerNumberMasked and LastFour then derive display text from whichever of the two sources is
 * present. The indexer checks six required billing fields, Error joins their messages, IsValid is
 * true only when none fail, and ToBusinessModel copies a MembershipStat into a
 * MemberPaymentDetails.
 */
using AxisBusinessService.Model.Membership;
using System;
using System.ComponentModel;
using System.Linq;
using System.Text;
using TALLARIO.DataLayer.Interfaces;

namespace TALLARIO.DataLayer
{
    /// <summary>
    /// Validation here covers only the name and billing address fields; see the indexer.
    /// </summary>
    public class MembershipMemberRecurring : DataLayerBase, INotifyPropertyChanged, IStandardFields, ICompanyStore, IDataErrorInfo
    {
        #region Payware fields

        /// <summary>
        /// These start as empty strings rather than null. CustomerNumberMasked and LastFour call
        /// Trim on CustomerLastFour directly.
        /// </summary>
        private string _CustomerFirstName = string.Empty;
        private string _CustomerMiddleInitial = string.Empty;
        private string _CustomerLastName = string.Empty;
        private string _CustomerAddr = string.Empty;
        private string _CustomerCity = string.Empty;
        private string _CustomerState = string.Empty;
        private string _CustomerZip = string.Empty;
        private string _CustomerExpiration = string.Empty;
        private string _CustomerLastFour = string.Empty;

        private string _UpdateMachineName = string.Empty;

        #endregion

        public MembershipMemberRecurring()
        {
        }

        #region INotifyPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        #endregion

        #region properties

        public int MembershipMemberRecurringID
        {
            get { return _MembershipMemberRecurringID; }
            set
            {
                _MembershipMemberRecurringID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MembershipMemberRecurringID"));
            }
        }
        private int _MembershipMemberRecurringID;

        public int CompanyID
        {
            get { return _CompanyID; }
            set
            {
                _CompanyID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CompanyID"));
            }
        }
        private int _CompanyID;

        public int StoreID
        {
            get { return _StoreID; }
            set
            {
                _StoreID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("StoreID"));
            }
        }
        private int _StoreID;

        /// <summary>
        /// Nullable, so a billing record can exist without a member row.
        /// </summary>
        public Nullable<int> MembershipMemberID
        {
            get { return _MembershipMemberID; }
            set
            {
                _MembershipMemberID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MembershipMemberID"));
            }
        }
        private Nullable<int> _MembershipMemberID;

        public int CustomerID
        {
            get { return _CustomerID; }
            set
            {
                _CustomerID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CustomerID"));
            }
        }
        private int _CustomerID;

        public string CustomerFirstName
        {
            get { return _CustomerFirstName; }
            set
            {
                _CustomerFirstName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CustomerFirstName"));
            }
        }

        public string CustomerMiddleInitial
        {
            get { return _CustomerMiddleInitial; }
            set
            {
                _CustomerMiddleInitial = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CustomerMiddleInitial"));
            }
        }

        public string CustomerLastName
        {
            get { return _CustomerLastName; }
            set
            {
                _CustomerLastName = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CustomerLastName"));
            }
        }

        public string CustomerAddr
        {
            get { return _CustomerAddr; }
            set
            {
                _CustomerAddr = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CustomerAddr"));
            }
        }

        public string CustomerCity
        {
            get { return _CustomerCity; }
            set
            {
                _CustomerCity = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CustomerCity"));
            }
        }

        public string CustomerState
        {
            get { return _CustomerState; }
            set
            {
                _CustomerState = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CustomerState"));
            }
        }

        public string CustomerZip
        {
            get { return _CustomerZip; }
            set
            {
                _CustomerZip = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CustomerZip"));
            }
        }

        public string CustomerExpiration
        {
            get { return _CustomerExpiration; }
            set
            {
                _CustomerExpiration = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CustomerExpiration"));
            }
        }

        public string CustomerLastFour
        {
            get { return _CustomerLastFour; }
            set
            {
                _CustomerLastFour = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CustomerLastFour"));
            }
        }

        public int ContractCustomerNumber
        {
            get { return _ContractCustomerNumber; }
            set
            {
                _ContractCustomerNumber = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ContractCustomerNumber"));
            }
        }
        private int _ContractCustomerNumber;

        public int UpdateUserID
        {
            get { return _UpdateUserID; }
            set
            {
                _UpdateUserID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateUserID"));
            }
        }
        private int _UpdateUserID;

        public System.DateTime UpdateDateTime
        {
            get { return _UpdateDateTime; }
            set
            {
                _UpdateDateTime = value;
                OnPropertyChanged(new PropertyChangedEventArgs("UpdateDateTime"));
            }
        }
        private System.DateTime _UpdateDateTime;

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
        private bool _Active;

        public virtual Customer Customer
        {
            get { return _Customer; }
            set
            {
                _Customer = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Customer"));
            }
        }
        private Customer _Customer;

        public virtual MembershipMember MembershipMember
        {
            get { return _MembershipMember; }
            set
            {
                _MembershipMember = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MembershipMember"));
            }
        }
        private MembershipMember _MembershipMember;

        #endregion

        #region display properties

        private string _customerNumberClear;
        /// <summary>
        /// Writing a clear number first empties CustomerLastFour, which raises that property's own
        /// change event. It then raises change events for both CustomerNumberClear and
        /// CustomerNumberMasked, so a bound masked display refreshes. From then on, both masked and
        /// last-four text derive from the clear number until CustomerLastFour is set again.
        /// </summary>
        public string CustomerNumberClear
        {
            get { return _customerNumberClear; }
            set
            {
                _customerNumberClear = value;

                // reset last four
                CustomerLastFour = "";

                OnPropertyChanged(new PropertyChangedEventArgs("CustomerNumberClear"));
                OnPropertyChanged(new PropertyChangedEventArgs("CustomerNumberMasked"));
            }
        }

        /// <summary>
        /// Prefers the clear number and falls back to the stored last four only when the clear
        /// number is null or empty.
        /// </summary>
        public string CustomerNumberMasked
        {
            get
            {
                string number = CustomerNumberClear;

                // first see if there is an actual customer number
                if (!string.IsNullOrEmpty(number))
                {
                    // A clear number shorter than four characters comes back unmasked: "123"
                    // returns "123".
                    if (number.Length < 4)
                        return number;
                    
                    // Keeps the last four characters and stars the rest, back to the original
                    // length. For example, "123456789" has length 9 and last four "6789", so the
                    // result is "*****6789".
                    return number.Substring(number.Length - 4).PadLeft(number.Length, '*');
                }
                else
                {
                    // With only a stored last four, the result is padded to 16 characters: "6789"
                    // gives twelve stars followed by "6789". A whitespace-only value gives an
                    // empty string, and the padding uses the untrimmed value.
                    if (!string.IsNullOrEmpty(CustomerLastFour.Trim()))
                        return CustomerLastFour.PadLeft(16, '*');
                    return string.Empty;
                }
            }
            set { }
        }

        /// <summary>
        /// Uses the opposite priority from CustomerNumberMasked. A non-blank stored
        /// CustomerLastFour wins and is returned untrimmed; only when it is blank are the clear
        /// number's last characters used.
        /// </summary>
        public string LastFour
        {
            get
            {
                // first see if there is a last four
                if (!string.IsNullOrEmpty(CustomerLastFour.Trim()))
                    return CustomerLastFour;

                // next see if there is an actual customer number
                string number = CustomerNumberClear;
                if (!string.IsNullOrEmpty(number))
                {
                    // A short clear number is returned whole, as in the masked form.
                    if (number.Length < 4)
                        return number;

                    // For example, "123456789" yields "6789".
                    return number.Substring(number.Length - 4, 4);
                }

                return string.Empty;
            }
        }

        public bool IsPaywareCustomerAdd { get; set; }

        public bool IsPaywareContractAdd { get; set; }

        private MembershipStat _membershipStat;
        /// <summary>
        /// This navigation is separate from ToBusinessModel, which takes its stat as an argument
        /// and never reads this property.
        /// </summary>
        public virtual MembershipStat MembershipStat
        {
            get { return _membershipStat; }
            set
            {
                _membershipStat = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MembershipStat"));
            }
        }

        #endregion

        #region methods

        /// <summary>
        /// Returns a message only for the six required fields, and only when the field is null,
        /// empty or whitespace. Every other name returns null, including CustomerMiddleInitial,
        /// CustomerExpiration and CustomerLastFour. Each call checks a single property, so the
        /// else-if chain never combines messages.
        /// </summary>
        public string this[string propertyName]
        {
            get
            {
                if (propertyName == "CustomerFirstName" && string.IsNullOrWhiteSpace(CustomerFirstName))
                {
                    return "First name must be specified";
                }
                else if (propertyName == "CustomerLastName" && string.IsNullOrWhiteSpace(CustomerLastName))
                {
                    return "Last name must be specified";
                }
                else if (propertyName == "CustomerAddr" && string.IsNullOrWhiteSpace(CustomerAddr))
                {
                    return "Billing address must be specified";
                }
                else if (propertyName == "CustomerCity" && string.IsNullOrWhiteSpace(CustomerCity))
                {
                    return "Billing city must be specified";
                }
                else if (propertyName == "CustomerState" && string.IsNullOrWhiteSpace(CustomerState))
                {
                    return "Billing state must be specified";
                }
                else if (propertyName == "CustomerZip" && string.IsNullOrWhiteSpace(CustomerZip))
                {
                    return "Billing zip must be specified";
                }

                return null;
            }
        }

        /// <summary>
        /// Asks the indexer about every property that TypeDescriptor reports and joins the
        /// non-empty messages with ", ". With first and last name both blank, it holds those two
        /// messages separated by a comma and space; with all six fields filled, it is an empty
        /// string.
        /// </summary>
        public string Error
        {
            get
            {
                var sb = new StringBuilder();
                foreach (PropertyDescriptor prop in TypeDescriptor.GetProperties(this))
                {
                    var error = this[prop.Name];
                    if (string.IsNullOrEmpty(error) == false)
                    {
                        sb.Append((sb.Length == 0 ? "" : ", ") + error);
                    }
                }
                return sb.ToString();
            }
        }

        /// <summary>
        /// True exactly when Error is empty. Every read reruns all the checks.
        /// </summary>
        public bool IsValid
        {
            get { return string.IsNullOrEmpty(Error); }
        }


        /// <summary>
        /// Copies only the supplied stat's ID, membership ID, recurring start, last payment, due
        /// date and payment amount; no field of this billing record goes into the result.
        /// </summary>
        public MemberPaymentDetails ToBusinessModel(MembershipStat membershipStat)
        {
            // A null stat yields null rather than an empty details object, so callers must check
            // the result.
            if (membershipStat == null)
                return null;

            return new MemberPaymentDetails
            {
                Id = membershipStat.MembershipStatID,
                MembershipId = membershipStat.MembershipID,
                RecurringStartDate = membershipStat.RecurringStart,
                LastPaymentDate = membershipStat.LastPayment,
                DueDate = membershipStat.DueDate,
                PaymentAmount = membershipStat.Payment,
            };
        }

        #endregion

        #region overridden methods

        #endregion
    }
}
