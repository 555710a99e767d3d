/*
 * Holds one membership's payment row for a generated grid. Display attributes name the visible
 * columns and hide the rest with AutoGenerateField = false, and DisplayFormat sets the date and
 * currency formats. The amount and due-date columns have no backing fields and are recomputed from
 * MembershipPaymentDetails on each read. The setters of that list and of PayHouseBalance raise
 * change notifications for the values that depend on them. The expiration and suspension flags are
 * derived from dates compared against DateTime.Today. MembershipPaymentInformation is a plain
 * holder of summary values.
 */
using AxisCommonModel.Attributes;
using AxisCommonModel.Interfaces;
using Prism.Mvvm;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace AxisCommonModel.Memberships
{
    public class MembershipPaymentsModel : BindableBase, ISelected
    {
        #region Backing Fields

        private bool _isSelected;
        /// <summary>
        /// Stays null until a payment is assigned, and LastPayment falls back to RecurringStartDate
        /// while it is null.
        /// </summary>
        private DateTime? _lastPayment;
        private bool _payHouseBalance;
        private IEnumerable<MembershipPaymentDetailModel> _membershipPaymentDetails;

        #endregion

        #region View Data

        /// <summary>
        /// ReadOnly(false) marks the property editable so the row can be ticked in the grid.
        /// </summary>
        [ReadOnly(false)]
        [Display(Name = "Select", Description = "Select/Deselect All", AutoGenerateFilter = false)]
        public bool IsSelected
        {
            get { return _isSelected; }
            set { SetProperty(ref _isSelected, value); }
        }

        [Display(Name = "Membership Name", Description = "Membership Name")]
        [ColumnGeneration(AggregateType = "Count")]
        public string MembershipName { get; set; }

        [Display(Name = "Last Name", Description = "Customer's Last Name")]
        [ColumnGeneration(FooterText = "Totals")]
        public string LastName { get; set; }

        [Display(Name = "First Name", Description = "Customer's First Name")]
        public string FirstName { get; set; }

        [Display(Name = "Address", Description = "Customer's Street Address")]
        public string Address { get; set; }
 
        [Display(Name = "City", Description = "Customer's City")]
        public string City { get; set; }

        [Display(Name = "State", Description = "Customer's State")]
        public string State { get; set; }

        [Display(Name = "Zip", Description = "Customer's Zipcode")]
        public string Zip { get; set; }

        [Display(Name = "Phone", Description = "Customer's Phone Number")]
        public string Phone { get; set; }

        [Display(Name = "Email", Description = "Customer's Email")]
        public string Email { get; set; }

        [Display(Name = "Last Payment Date", Description = "Date of Last Membership Payment")]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public DateTime? LastPayment
        {
            // RecurringStartDate is a non-nullable DateTime, so this getter never yields null.
            // With no recorded payment, the column shows the recurring start date.
            get { return _lastPayment ?? RecurringStartDate; }
            set { _lastPayment = value; }
        }

        /// <summary>
        /// This is the latest due date across all details, not the earliest unpaid one. An empty
        /// list gives default(DateTime), and a null list throws from LINQ because this property has
        /// no null guard.
        /// </summary>
        [Display(Name = "Date Due", Description = "Membership Date Due")]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public DateTime DueDate => MembershipPaymentDetails
            .OrderByDescending(x => x.DueDate)
            .Select(x => x.DueDate)
            .FirstOrDefault();

        /// <summary>
        /// Only the first detail flagged both IsCurrentPayment and PayFee is used, in list order,
        /// and any further matches are ignored. When nothing matches, DefaultIfEmpty yields 0.
        /// </summary>
        [Display(Name = "Current Payment Amt", Description = "Membership Current Payment Amount")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal Payment => MembershipPaymentDetails
                .Where(x => x.IsCurrentPayment && x.PayFee)
                .Select(x => x.PaymentAmount)
                .DefaultIfEmpty(0).FirstOrDefault();

        /// <summary>
        /// Uses the same filter and order as Payment but reads TaxAmount, so both values come from
        /// the same first matching detail.
        /// </summary>
        [Display(Name = "Current Tax Amt", Description = "Taxes Due on the Payment")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal PaymentTaxAmount => MembershipPaymentDetails
                .Where(x => x.IsCurrentPayment && x.PayFee)
                .Select(x => x.TaxAmount)
                .DefaultIfEmpty(0).FirstOrDefault();

        /// <summary>
        /// This is every PayFee amount and tax minus the current portion. With a current detail of
        /// 50 + 5 tax and an older one of 40 + 4, it is (90 + 9) - (50 + 5) = 44. Details with
        /// PayFee false are left out of both sides.
        /// </summary>
        [Display(Name = "Past Due Amt", Description = "Total Past Due Amount, excluding Current Payment and Current Tax Amounts")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal PastDueAmount =>
                MembershipPaymentDetails.Where(x => x.PayFee).Select(x => x.PaymentAmount).DefaultIfEmpty(0).Sum()
              + MembershipPaymentDetails.Where(x => x.PayFee).Select(x => x.TaxAmount).DefaultIfEmpty(0).Sum()
              - (Payment + PaymentTaxAmount);

        /// <summary>
        /// Total adds AccountBalance only while this is true.
        /// </summary>
        [ReadOnly(false)]
        [Display(Name = "Pay House Acct Balance", Description = "Check If Account Balance Is to Be Submitted for Processing")]
        public bool PayHouseBalance
        {
            get { return _payHouseBalance; }
            set
            {
                SetProperty(ref _payHouseBalance, value);
                // Total reads PayHouseBalance, so it has to be announced here or a bound Total
                // cell keeps its old value.
                OnPropertyChanged(() => Total);
            }
        }
        #endregion

        #region Non-View Data

        [Display(AutoGenerateField = false)]
        public IEnumerable<MembershipPaymentDetailModel> MembershipPaymentDetails
        {
            get { return _membershipPaymentDetails; }
            set
            {
                SetProperty(ref _membershipPaymentDetails, value);
                // The amounts read the list on demand, so each one is announced after the list is
                // replaced. Changing items inside the same list raises nothing.
                OnPropertyChanged(() => Payment);
                OnPropertyChanged(() => PaymentTaxAmount);
                OnPropertyChanged(() => PastDueAmount);
                OnPropertyChanged(() => Total);
                OnPropertyChanged(() => DueDate);
            }
        }

        /// <summary>
        /// True when some detail is overdue, meaning its due date has already passed and its last
        /// payment is earlier than that due date. A null list gives false instead of throwing.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public bool HasPastDuePayments => MembershipPaymentDetails != null && MembershipPaymentDetails.Any(x => x.LastPayment < x.DueDate && x.DueDate < DateTime.Now);

        [Display(AutoGenerateField = false)]
        public int? MembershipLength { get; set; }

        [Display(Name = "House Acct Balance", Description = "House Account Balance")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal AccountBalance { get; set; }

        [Display(Name = "Process Total", Description = "Sum of Current Payment Amount, Current Tax Amount, Past Due Amount, and House Account Balance")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal Total
        {
            get
            {
                // A null detail list yields 0, and Total is the only amount property with this
                // guard.
                if (MembershipPaymentDetails == null) return 0;
                // This equals Payment + PaymentTaxAmount + PastDueAmount plus the optional house
                // balance. The PastDueAmount example gives 99 here, or 119 with a balance of 20
                // and PayHouseBalance set.
                return MembershipPaymentDetails.Where(x => x.PayFee).Select(x => x.PaymentAmount).DefaultIfEmpty(0).Sum()
                     + MembershipPaymentDetails.Where(x => x.PayFee).Select(x => x.TaxAmount).DefaultIfEmpty(0).Sum()
                     + (PayHouseBalance ? AccountBalance : 0);
            }
        }

        [Display(AutoGenerateField = false)]
        public int MembershipMemberID { get; set; }

        [Display(AutoGenerateField = false)]
        public int MembershipID { get; set; }

        [Display(AutoGenerateField = false)]
        public DateTime RecurringStartDate { get; set; }

        [Display(AutoGenerateField = false)]
        public string CustomerLastFour { get; set; }

        [Display(AutoGenerateField = false)]
        public string CustomerExpiration { get; set; }

        [Display(AutoGenerateField = false)]
        public int ContractCustomerNumber { get; set; }

        [Display(AutoGenerateField = false)]
        public int MembershipMemberRecurringID { get; set; }

        [Display(AutoGenerateField = false)]
        public int CustomerID { get; set; }

        [Display(AutoGenerateField = false)]
        public long MembershipProductID { get; set; }
        #endregion

        [Display(AutoGenerateField = false)]
        public bool IsSuspended
        {
            get
            {
                // default(DateTime) marks an unset date. A suspension needs a start that is set
                // and not after today, and it then lasts while the end is unset or still ahead. A
                // start of yesterday with no end gives true, and an end of today gives false.
                if (SuspensionStartDate <= DateTime.Today && SuspensionStartDate != default (DateTime))
                {
                    if (SuspensionEndDate > DateTime.Today || SuspensionEndDate == default (DateTime)) return true;
                    return false;
                }
                return false;
            }
            // Assignments are ignored, because the value comes only from the suspension dates.
            set { }
        }

        /// <summary>
        /// Counts whole days from today to the expiration date, ignoring the time of day. Expiring
        /// tomorrow gives 1, today gives 0 and yesterday gives -1.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public int DaysToExpiration => (Expiration.Date - DateTime.Today).Days;

        [Display(AutoGenerateField = false)]
        public string DaysToExpirationDisplay
        {
            get
            {
                if (IsExpired) return "Expired";
                // Any expiration in DateTime.MaxValue's year shows as blank instead of a day
                // count.
                return Expiration.Year == DateTime.MaxValue.Year ? "" : DaysToExpiration.ToString();
            }
        }

        [Display(AutoGenerateField = false)]
        public bool IsExpired
        {
            get
            {
                // Only a negative count means expired, so a membership still counts on its
                // expiration day. An unset Expiration (default(DateTime)) counts as expired.
                return DaysToExpiration < 0;
            }
        }

        [Display(AutoGenerateField = false)]
        public DateTime Expiration { get; set; }

        [Display(AutoGenerateField = false)]
        public DateTime SuspensionStartDate { get; set; }

        [Display(AutoGenerateField = false)]
        public DateTime SuspensionEndDate { get; set; }

        [Display(AutoGenerateField = false)]
        public string MembershipTerms { get; set; }

        [Display(AutoGenerateField = false)]
        public DateTime StartDate { get; set; }

        [Display(AutoGenerateField = false)]
        public decimal RecurringMonthlyAmount { get; set; }

        /// <summary>
        /// Any positive monthly amount makes the membership recurring, and zero or a negative
        /// amount does not.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public bool IsRecurring => RecurringMonthlyAmount > 0;

        [Display(AutoGenerateField = false)]
        public IEnumerable<MembershipPaymentInformation> MembershipPaymentInfo { get; set; }

        [Display(AutoGenerateField = false)]
        public bool HasPayments { get; set; }
 
        [Display(AutoGenerateField = false)]
        public DateTime MostRecentDueDate { get; set; }

        [Display(AutoGenerateField = false)]
        public int BillingCycle { get; set; }
    }

    /// <summary>
    /// These auto-properties raise no change notifications, even though the class derives from
    /// BindableBase.
    /// </summary>
    public class MembershipPaymentInformation : BindableBase
    {
        public DateTime LastPayment { get; set; }
        public DateTime MostRecentDueDate { get; set; }
        public decimal TotalAmountDue { get; set; }
        public decimal RecurringPrice { get; set; }
    }
}
