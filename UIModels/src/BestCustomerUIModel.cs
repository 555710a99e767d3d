/*
 * A read-only report row for a customer and their purchase totals, with one auto-property per
 * column and no change notification. ColumnGeneration attributes ask the grid for a count
 * aggregate on LastName, the footer text "Totals" on Email, and sum aggregates on ProdCount and
 * ProdSum. Phone is the only property with logic: it keeps the raw value and formats it on every
 * read.
 */
using System;
using System.ComponentModel.DataAnnotations;
using AxisCommonModel.Attributes;
using Axis.Shared.Common.Helpers;

namespace UIModels
{
    public class BestCustomerUIModel : BaseUIModel<Int64>
    {
        #region private fields
        /// <summary>
        /// Holds the phone value exactly as assigned; formatting happens only in the getter.
        /// </summary>
        private string _phone;

        #endregion private fields
        #region public properties

        [Display(Name = "Customer ID", AutoGenerateField = false)]
        public int CustomerID { get; set; }

        [Display(Name = "Last Name", Description = "Customer's Last Name"),
         ColumnGeneration(AggregateType = "Count")]
        public string LastName { get; set; }

        [Display(Name = "First Name", Description = "Customer's First Name")]
        public string FirstName { get; set; }

        [Display(Name = "Middle Name", Description = "Customer's Middle Name")]
        public string MiddleName { get; set; }

        [Display(Name = "Gender", Description = "Customer's Gender")]
        public string Gender { get; set; }

        [Display(Name = "Address", Description = "Customer's Street Address")]
        public string Address { get; set; }

        [Display(Name = "City", Description = "Customer's City")]
        public string City { get; set; }

        [Display(Name = "State", Description = "Customer's State")]
        public string State { get; set; }

        [Display(Name = "Zip", Description = "Customer's Zipcode")]
        public string Zip { get; set; }

        [Display(Name = "County", Description = "Customer's County")]
        public string County { get; set; }

        [Display(Name = "Country", Description = "Customer's Country")]
        public string Country { get; set; }

        [Display(Name = "Phone", Description = "Customer's Phone Number")]
        public string Phone
        {
            get
            {
                // PhoneParser.Parse runs on every read, so reading Phone back returns the parsed
                // form rather than the stored string, and repeated reads parse again.
                return PhoneParser.Parse(_phone);
            }
            set { _phone = value; }
        }


        [Display(Name = "Email", Description = "Customer's Email"),
        ColumnGeneration(FooterText = "Totals")]
        public string Email { get; set; }

        [Display(Name = "Product Count", Description = "Count of Products Purchased"),
         ColumnGeneration(AggregateType = "Sum")]
        public int ProdCount { get; set; }

        /// <summary>
        /// "{0:C}" formats as currency in the current culture, for example 1234.5 shows as
        /// $1,234.50 under en-US.
        /// </summary>
        [Display(Name = "Product Sum", Description = "Sum of Products Purchased")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal ProdSum { get; set; }

        #endregion public properties
    }
}
