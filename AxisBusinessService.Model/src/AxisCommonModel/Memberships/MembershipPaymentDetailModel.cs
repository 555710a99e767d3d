/*
 * Holds one scheduled membership payment as a bindable grid row. The Delete and PayFee check boxes
 * are kept mutually exclusive by their setters, and each setter raises change notifications for
 * both. The money columns use currency format, and Total is worked out as PaymentAmount plus
 * TaxAmount. Dates, IDs and payment flags are hidden from generated columns.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using AxisCommonModel.Attributes;
using Prism.Mvvm;

namespace AxisCommonModel.Memberships
{
    public class MembershipPaymentDetailModel : BindableBase
    {
        /// <summary>
        /// These backing fields are shared by Delete and PayFee. When either setter turns its own
        /// flag on, it clears the other field.
        /// </summary>
        private bool _delete;
        private bool _payFee;
        [ReadOnly(false)]
        [Display(Name = "Delete", Description = "Delete")]
        public bool Delete
        {
            // Returns _delete only while _payFee is off. When _payFee is on, this reports false,
            // so Delete and PayFee never both read true.
            get
            {
                if(!_payFee)
                {
                    return _delete;
                }
                return (!_payFee);
            }

            // Turning Delete on also sets _payFee to false, while turning it off leaves PayFee
            // unchanged. Both notifications are raised on every set, so the paired check box
            // refreshes even when SetProperty found no change.
            set
            {
                SetProperty(ref _delete, value);
                if(_delete)
                {
                    SetProperty(ref _payFee, !value);
                }
                OnPropertyChanged(() => Delete);
                OnPropertyChanged(() => PayFee);
            }
        }

        [ReadOnly(false)]
        [ColumnGeneration(AggregateType = "Count")]
        [Display(Name = "Pay Fee(s)", Description = "Pay Fee(s)")]
        public bool PayFee
        {
            get
            {
                if(!_delete)
                {
                    return _payFee;
                }
                return (!_delete);
            }

            // Mirrors Delete: ticking PayFee clears _delete, and unticking it leaves Delete
            // unchanged.
            set
            {
                SetProperty(ref _payFee, value);
                if(_payFee)
                {
                    SetProperty(ref _delete, !value);
                }
                OnPropertyChanged(() => Delete);
                OnPropertyChanged(() => PayFee);
            }
        }

        /// <summary>
        /// The text follows the current culture's short date pattern for DueDate.
        /// </summary>
        [Display(Name = "Due Date", Description = "Due Date")]
        [ColumnGeneration(FooterText = "Totals")]
        public string DueDateString { get { return this.DueDate.ToShortDateString(); } }

        [Display(Name = "Payment Amount", Description = "Membership Payment Amount")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        public decimal PaymentAmount { get; set; }

        [Display(Name = "Tax Amt", Description = "Tax Amount")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        public decimal TaxAmount { get; set; }

        /// <summary>
        /// Computed on every read, e.g. a payment of 25.00 plus tax of 1.75 gives 26.75. No change
        /// notification is raised when PaymentAmount or TaxAmount is set.
        /// </summary>
        [Display(Name = "Total", Description = "Total")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal Total { get { return PaymentAmount + TaxAmount; } }

        [Display(AutoGenerateField = false)]
        public DateTime DueDate { get; set; }

        [Display(AutoGenerateField = false)]
        public int MembershipStatID { get; set; }

        [Display(AutoGenerateField = false)]
        public bool IsPaymentMade { get; set; }

        [Display(AutoGenerateField = false)]
        public bool IsCurrentPayment { get; set; }

        [Display(AutoGenerateField = false)]
        public int CustomerID { get; set; }

        [Display(AutoGenerateField = false)]
        public DateTime LastPayment { get; set; }
    }
}
