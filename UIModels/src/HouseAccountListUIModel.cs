using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using AxisCommonModel.Attributes;
using AxisCommonModel.Interfaces;
using Axis.Shared.Common.Helpers;

namespace UIModels
{
    /// <summary>
    /// UI Model for display a house account in the House Account List screen
    /// </summary>
    public class HouseAccountListUIModel : BaseUIModel<long>, ISelected
    {
        /// <summary>
        /// IsSelected raises change notification so the list's select or deselect-all column can
        /// bind to it. The other properties do not raise notifications.
        /// </summary>
        private bool _isSelected;
        /// <summary>
        /// Holds the raw phone value. The Phone getter formats it through PhoneParser on every
        /// read, so the raw text is never returned.
        /// </summary>
        private string _phone;

        /// <summary>
        /// Primary Key of House Account model.
        /// </summary>
        [Display(AutoGenerateField=false)]
        public long AccountID { get; set; }

        /// <summary>
        /// Users are not interested in the internal ID of the customer so its been flagged as false
        /// </summary>
        [Display(Name = "Customer ID", AutoGenerateField = false)]
        public Int32 CustomerID { get; set; }

        /// <summary>
        /// User's are not interested in the store id so we have flagged it so the system will not render it in the UI
        /// </summary>
        [Display(Name = "Store ID", AutoGenerateField = false)]
        public Int32 StoreID { get; set; }

        /// <summary>
        /// Indicate whether records have been selected in the UI
        /// </summary>
        [ReadOnly(false)]
        [Display(AutoGenerateField = true, Name = "", Description = "Select/Deselect All", AutoGenerateFilter = false)]
        public Boolean IsSelected { get { return _isSelected; } set { _isSelected = value; OnPropertyChanged("IsSelected"); } }

        /// <summary>
        /// Last name of the customer holding the house account
        /// </summary>
        [Display(Name = "Last Name", Description = "Customer's Last Name")]
        [ColumnGeneration(AggregateType="Count",SortOn = "LastName")]
        public String LastName { get; set; }

        /// <summary>
        /// First name of the customer holding the house account
        /// </summary>
        [Display(Name = "First Name", Description = "Customer's First Name")]
        public String FirstName { get; set; }

        /// <summary>
        /// Middle name of the customer holding the house account
        /// </summary>
        [Display(Name = "Middle Name", Description = "Customer's Middle Name")]
        public String MiddleName { get; set; }

        /// <summary>
        /// Company name of the customer holding the house account (if the house account is held as a business)
        /// </summary>
        [Display(Name = "Company", Description = "Customer's Company Name")]
        public String Company { get; set; }

        /// <summary>
        /// Email address of the customer holding the house account
        /// </summary>
        [Display(Name = "Email", Description = "Customer's Email")]
        [ColumnGeneration(FooterText = "Totals")]
        public String Email { get; set; }

        /// <summary>
        /// Phone number of the customer holding the house account
        /// </summary>
        [Display(Name = "Phone", Description = "Customer's Phone Number")]
        public String Phone { get { return PhoneParser.Parse(_phone); } set { _phone = value; } }

        /// <summary>
        /// Date the house account was created
        /// </summary>
        [Display(Name = "Date Created", Description = "Date House Account was Created")]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public DateTime DateEstablished { get; set; }

        /// <summary>
        /// The credit limit the customer has on their house account
        /// </summary>
        [Display(Name = "Credit Limit", Description = "Credit Limit of House Account")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType="Sum")]
        public decimal CreditLimit { get; set; }

        /// <summary>
        /// The balance owed by the customer on their house account
        /// </summary>
        [Display(Name = "Current Balance", Description = "Current Balance of House Account")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal CurrentBalance { get; set; }

        /// <summary>
        /// The amount of the last payment the customer made on their account
        /// </summary>
        [Display(Name = "Last Payment Amount", Description = "Amount of Last House Account Payment")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        public decimal LastPaymentAmount { get; set; }

        /// <summary>
        /// The date of the last payment the customer made on their account
        /// </summary>
        [Display(Name = "Last Payment Date", Description = "Date of Last House Account Payment")]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public DateTime? LastPaymentDate { get; set; }

        /// <summary>
        /// The number of days since the last payment was made
        /// </summary>
        [Display(Name = "Days Since Last Payment", Description = "Number of Days Since the Last Payment was Made")]
        public Int32? DaysSinceLastPayment { get; set; }

        /// <summary>
        /// The date the store last printed or exported to PDF the house account statement for the customer
        /// </summary>
        /// <remarks>
        /// Can be null if no statements have been printed
        /// </remarks>
        [Display(Name = "Last Statement Date", Description = "Date the House Account Statement was Printed or Exported to PDF")]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public DateTime? LastStatementDate { get; set; }
    }
}
