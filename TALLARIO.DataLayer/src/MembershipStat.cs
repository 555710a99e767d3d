/*
 * Holds the billing state of one membership for a customer at a company and store: when recurring
 * billing started, the last payment, the next due date and the regular payment amount. It links to
 * a membership, a customer and an optional member. Beside the mapped columns it carries flags and
 * amounts that callers set during a payment run; nothing in this class reads them. AccountBalance
 * and CustomerLastFour open a new TALLARIOEntities context on every get and query with this record's
 * CompanyID, StoreID and customer or member key, so those keys must be set before reading them.
 */
using System;
using System.ComponentModel;
using System.Linq;

namespace TALLARIO.DataLayer
{
    public class MembershipStat : DataLayerBase, INotifyPropertyChanged, TALLARIO.DataLayer.Interfaces.IStandardFields, TALLARIO.DataLayer.Interfaces.ICompanyStore
    {
        #region Model
        private int _MembershipStatID;
        private int _CompanyID;
        private int _StoreID;
        private DateTime _RecurringStart;
        private DateTime _LastPayment;
        private DateTime _DueDate;
        private decimal _Payment;
        private int _MembershipID;
        private int _CustomerID;
        private int _UpdateUserID;
        private DateTime _UpdateDateTime;
        private string _UpdateMachineName=string.Empty;
        private bool _Active;
        /// <summary>
        /// Nullable, so a stat row may have no member. CustomerLastFour filters on this value as it
        /// stands.
        /// </summary>
        private int? _MembershipMemberID;

        /// <summary>
        /// Navigation backing fields are independent of the ID fields above; assigning one does not
        /// change MembershipID, CustomerID or MembershipMemberID.
        /// </summary>
        private Membership _Membership;
        private Customer _Customer;
        private MembershipMember _MembershipMember;

        public MembershipStat()
        {
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Shared by every setter in this class, including the non-Model flags below. It fires only
        /// when a handler is attached and does not skip unchanged values.
        /// </summary>
        private void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }

        public int MembershipStatID
        {
            get { return _MembershipStatID; }
            set
            {
                _MembershipStatID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MembershipStatID"));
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

        public DateTime RecurringStart
        {
            get { return _RecurringStart; }
            set
            {
                _RecurringStart = value;
                OnPropertyChanged(new PropertyChangedEventArgs("RecurringStart"));
            }
        }

        public DateTime LastPayment
        {
            get { return _LastPayment; }
            set
            {
                _LastPayment = value;
                OnPropertyChanged(new PropertyChangedEventArgs("LastPayment"));
            }
        }

        public DateTime DueDate
        {
            get { return _DueDate; }
            set
            {
                _DueDate = value;
                OnPropertyChanged(new PropertyChangedEventArgs("DueDate"));
            }
        }

        public decimal Payment
        {
            get { return _Payment; }
            set
            {
                _Payment = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Payment"));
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

        public int CustomerID
        {
            get { return _CustomerID; }
            set
            {
                _CustomerID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("CustomerID"));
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

        public int? MembershipMemberID
        {
            get { return _MembershipMemberID; }
            set
            {
                _MembershipMemberID = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MembershipMemberID"));
            }
        }

        /// <summary>This is an Entity Framework navigation property.</summary>
        public virtual Membership Membership
        {
            get { return _Membership; }
            set
            {
                _Membership = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Membership"));
            }
        }


        /// <summary>This is an Entity Framework navigation property.</summary>


        public virtual Customer Customer
        {
            get { return _Customer; }
            set
            {
                _Customer = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Customer"));
            }
        }


        /// <summary>This is an Entity Framework navigation property.</summary>


        public virtual MembershipMember MembershipMember
        {
            get { return _MembershipMember; }
            set
            {
                _MembershipMember = value;
                OnPropertyChanged(new PropertyChangedEventArgs("MembershipMember"));
            }
        }

        #endregion

        /// <summary>
        /// The selection and payment flags from here on sit outside the Model region. They are only
        /// stored and announced here, so their meaning comes from the code that sets them.
        /// </summary>
        private bool _payMonthlyFee;
        public bool PayMonthlyFee
        {
            get { return _payMonthlyFee; }
            set
            {
                _payMonthlyFee = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PayMonthlyFee"));
            }
        }

        private bool _isSelected;
        public bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                _isSelected = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsSelected"));
            }
        }
        /// <summary>
        /// Stored exactly as given. The class does no proration arithmetic and never derives this
        /// from Payment, DueDate or LastPayment.
        /// </summary>
        private decimal _proratedAmount;
        public decimal ProratedAmount
        {
            get { return _proratedAmount; }
            set
            {
                _proratedAmount = value;
                OnPropertyChanged(new PropertyChangedEventArgs("ProratedAmount"));
            }
        }

        /// <summary>
        /// Returns the CurrentBalance of the first active Account with the same company, store and
        /// customer. A missing account and a null balance both give zero, so zero does not tell
        /// those cases apart from a real zero balance.
        /// </summary>
        public decimal AccountBalance
        {
            get
            {
                // The context is created and disposed inside the getter, so only the decimal
                // leaves it. Every read, including each re-read by a binding, runs the query again
                // with nothing cached.
                using (TALLARIOEntities model = new TALLARIOEntities())
                {
                     // FirstOrDefault has no ordering here, so when several active accounts match,
                     // which balance comes back is decided by the database.
                     Account account= (from a in model.Accounts
                                where a.CompanyID == this.CompanyID
                                && a.StoreID == this.StoreID
                                && a.CustomerID == this.CustomerID
                                && a.Active
                                select a)
                                .FirstOrDefault();
                    if (account != null)
                    {
                        if (account.CurrentBalance.HasValue)
                            return account.CurrentBalance.Value;
                    }
                    // Reached both when no account matched and when the matched account has no
                    // balance value.
                    return decimal.Zero;
                }
            }
        }


        private bool _payHouseBalance;
        public bool PayHouseBalance
        {
            get { return _payHouseBalance; }
            set
            {
                _payHouseBalance = value;
                OnPropertyChanged(new PropertyChangedEventArgs("PayHouseBalance"));
            }
        }

        private bool _isPaymentMade;
        public bool IsPaymentMade
        {
            get { return _isPaymentMade; }
            set
            {
                _isPaymentMade = value;
                OnPropertyChanged(new PropertyChangedEventArgs("IsPaymentMade"));
            }
        }
        private string _status;
        public string Status
        {
            get { return _status; }
            set
            {
                _status = value;
                OnPropertyChanged(new PropertyChangedEventArgs("Status"));

                // A Status change also announces AccountBalance so bound views re-read it, which
                // re-runs the account query. This is the only place that raises a notification for
                // AccountBalance.
                OnPropertyChanged(new PropertyChangedEventArgs("AccountBalance"));
            }
        }

        /// <summary>
        /// An auto-property, unlike its neighbours, so assigning it raises no PropertyChanged and
        /// bound views are not refreshed.
        /// </summary>
        public decimal PaymentTaxAmount { get; set; }

        /// <summary>
        /// Looks up the first active MembershipMemberRecurring row for this company, store and
        /// MembershipMemberID, using a fresh context per read just as AccountBalance does.
        /// </summary>
        public string CustomerLastFour
        {
            get
            {
                using (TALLARIOEntities model = new TALLARIOEntities())
                {
                    MembershipMemberRecurring member = (from m in model.MembershipMemberRecurrings
                                                   where m.CompanyID == this.CompanyID
                                                   && m.StoreID == this.StoreID
                                                   && m.MembershipMemberID == this.MembershipMemberID
                                                   && m.Active
                                                   select m)
                                                 .FirstOrDefault();
                    // Only a missing row is turned into string.Empty; a matched row's
                    // CustomerLastFour is returned exactly as stored.
                    return member != null ? member.CustomerLastFour : string.Empty;
                }
            }
        }
    }
}
