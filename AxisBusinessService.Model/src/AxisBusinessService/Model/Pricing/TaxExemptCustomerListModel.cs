using Axis.Shared.Common.Constants;
using AxisCommonModel.Interfaces;
using Prism.Mvvm;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace AxisBusinessService.Model.Pricing
{
    /// <summary>
    /// Grid row for one tax-exempt customer. The birth year, month and day columns are all null
    /// when DateOfBirth is null. TaxId is the one editable column. TaxCategory returns an empty
    /// string when no category is selected. None of these properties raise change notification.
    /// </summary>
    public class TaxExemptCustomerListModel : BindableBase
    {

        /// <summary>
        /// Gets or sets the customers last name
        /// </summary>
        [Display(Name = "Last Name", Description = "Customer's Last Name")]
        public string LastName { get; set; }

        /// <summary>
        /// Gets or sets the customers first name
        /// </summary>
        [Display(Name = "First Name", Description = "Customer's First Name")]
        public string FirstName { get; set; }

        /// <summary>
        /// Gets or sets the customers middle name
        /// </summary>
        [Display(Name = "Middle Name", Description = "Customer's Middle Name")]
        public string MiddleName { get; set; }

        /// <summary>
        /// Gets or sets the Gender of the Customer
        /// </summary>
        [Display(Name = "Gender", Description = "Customer's Gender")]
        public string Gender { get; set; }

        /// <summary>
        /// Gets the birth year of the customer
        /// </summary>
        [Display(Name = "Birth Year", Description = "Customer's Year of Birth")]
        public int? BirthYear => DateOfBirth?.Year;

        /// <summary>
        /// Gets the birth month of the customer
        /// </summary>
        [Display(Name = "Birth Month", Description = "End Date")]
        public int? BirthMonth => DateOfBirth?.Month;

        /// <summary>
        /// Gets the birth day of the customer
        /// </summary>
        [Display(Name = "Birth Day", Description = "End Date")]
        public int? BirthDay => DateOfBirth?.Day;

        /// <summary>
        /// Gets or sets the customers street address
        /// </summary>
        [Display(Name = "Address", Description = "Customer's Street Address")]
        public string Address { get; set; }

        /// <summary>
        /// Gets or sets the City of the Customer
        /// </summary>
        [Display(Name = "City", Description = "Customer's City")]
        public string City { get; set; }

        /// <summary>
        /// Gets or sets the State of the Customer
        /// </summary>
        [Display(Name = "State", Description = "Customer's State")]
        public string State { get; set; }

        /// <summary>
        /// Gets or sets the County of the Customer
        /// </summary>
        [Display(Name = "County", Description = "Customer's County")]
        public string County { get; set; }

        /// <summary>
        /// Gets or sets the Zipcode of the Customer
        /// </summary>
        [Display(Name = "Zip", Description = "Customer's Zipcode")]
        public string Zip { get; set; }

        /// <summary>
        /// Gets or sets the Country of the Customer
        /// </summary>
        [Display(Name = "Country", Description = "Customer's Country")]
        public string Country { get; set; }

        /// <summary>
        /// Gets or sets the Phone Number of the Customer
        /// </summary>
        [Display(Name = "Phone", Description = "Customer's Phone Number")]
        public string Phone { get; set; }

        /// <summary>
        /// Gets or sets the primary 'alias' ID number for the customer
        /// </summary>
        [Display(Name = "Alias ID", Description = "Customer's Alias ID")]
        public string AliasId { get; set; }

        /// <summary>
        /// Gets or sets the customer id of the customer
        /// </summary>
        [Display(Name = "Customer ID", Description = "Customer ID from the Customer Record")]
        public int CustomerId { get; set; }

        /// <summary>
        /// Gets or sets the tax ID number for the customer
        /// </summary>
        [ReadOnly(false)]
        [Display(Name = "Tax ID", Description = "Tax ID")]
        public string TaxId { get; set; }

        /// <summary>
        /// Gets or sets the email type for the customer
        /// </summary>
        [Display(Name = "Email Type", Description = "Email Type")]
        public string EmailType { get; set; }

        /// <summary>
        /// Gets or sets the preferred email address for the customer
        /// </summary>
        [Display(Name = "Preferred Email", Description = "Preferred Email")]
        public string PreferredEmail { get; set; }

        /// <summary>
        /// Gets or sets the primary id for the customers
        /// </summary>
        [Display(Name = "Primary ID", Description = "Primary ID")]
        public string PrimaryId { get; set; }

        /// <summary>
        /// Gets or sets the primary id type for the customer
        /// </summary>
        [Display(Name = "Primary ID Source", Description = "Primary ID Source")]
        public string PrimaryIdType { get; set; }

        /// <summary>
        /// Gets or sets the expiration date for the primary id of the customer
        /// </summary>
        [Display(Name = "Primary ID Expiration", Description = "Primary ID Expiration Date")]
        [DisplayFormat(DataFormatString = "{0:MM/dd/yyyy}")]
        public DateTime? PrimaryIdExpiration { get; set; }

        /// <summary>
        /// Gets or sets the list of tax exempt categories
        /// </summary>
        [Display(AutoGenerateField = false)]
        public ObservableCollection<TaxExemptCategoryModel> TaxExemptCategories { get; set; }

        /// <summary>
        /// Gets or sets the selected category 
        /// </summary>
        [Display(AutoGenerateField = false)]
        public TaxExemptCategoryModel SelectedTaxCategory { get; set; }

        /// <summary>
        /// Gets the tax exempt category of the customer.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public string TaxCategory => SelectedTaxCategory == null ? string.Empty : SelectedTaxCategory.TaxExemptCategoryDescription;

        /// <summary>
        /// Gets or sets the DateOfBirth of the customer.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public DateTime? DateOfBirth { get; set; }
    }
}
