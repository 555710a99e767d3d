using Axis.Shared.Common.Helpers;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace UIModels
{
    /// <summary>
    /// Printed in non-interactive modes this would output independently, or in a table of values in interactive mode
    /// </summary>
    public class HouseAccountStatementUIModel : BaseUIModel<long>
    {
        /// <summary>
        /// Customer ID that the House Account belongs to
        /// </summary>
        public int CustomerID { get; set; }

        /// <summary>
        /// Customer's Last Name
        /// </summary>
        public string LastName { get; set; }

        /// <summary>
        /// Customer's First Name
        /// </summary>
        public string FirstName { get; set; }

        /// <summary>
        /// Customers Middle Name
        /// </summary>
        public string MiddleName { get; set; }

        /// <summary>
        /// Customer's Suffix (Jr, Sr, II, Ect...)
        /// </summary>
        public string Suffix { get; set; }

        /// <summary>
        /// Customer's Company Name
        /// </summary>
        public string CustomerCompanyName { get; set; }

        /// <summary>
        /// Customer's Primary/Preferred Email
        /// </summary>
        public string PreferredEmail { get; set; }

        /// <summary>
        /// Customer's Primary/Preferred Phone
        /// </summary>
        public string PreferredPhone { get; set; }
        
        /// <summary>
        /// Customer's Primary/Preferred Address Line 1 
        /// </summary>
        public string PreferredAddress1 { get; set; }

        /// <summary>
        /// Customer's Primary/Preferred Address Line 2
        /// </summary>
        public string PreferredAddress2 { get; set; }

        /// <summary>
        /// Customer's Primary/Preferred City
        /// </summary>
        public string PreferredCity { get; set; }

        /// <summary>
        /// Customer's Primary/Preferred Zip Code
        /// </summary>
        public string PreferredZip { get; set; }
        
        /// <summary>
        /// Customer's Primary/Preferred State
        /// </summary>
        public string PreferredState { get; set; }

        /// <summary>
        /// Customer's Primary/Preferred County
        /// </summary>
        public string PreferredCounty { get; set; }

        /// <summary>
        /// Current Balance the customer has on the House Account
        /// </summary>
        public decimal CurrentBalance { get; set; }

        /// <summary>
        /// With a company name, the company goes on its own first line, followed by the same three
        /// lines used without one. Null parts become empty text, so spaces and the comma remain.
        /// </summary>
        public string FormattedCustomerInfo
        {
            //If the company is filled, include Company name, then each parameters in its own line. If the company is not filled, do not include Company name, then same as above.
            get { return (!string.IsNullOrEmpty(CustomerCompanyName)) ? (CustomerCompanyName + "\r\n" + FirstName + " " + LastName + " " +  Suffix + "\r\n" + PreferredAddress1 + " " + PreferredAddress2 + "\r\n" + PreferredCity + ", " +  PreferredState + " " + PreferredZip) : (FirstName + " " + LastName + " " + Suffix + "\r\n" + PreferredAddress1 + " " + PreferredAddress2 + "\r\n" + PreferredCity + ", " + PreferredState + " " + PreferredZip); }
        }

        /// <summary>
        /// The name of the store's Parent Company.
        /// </summary>
        public string CompanyName { get; set; }

        /// <summary>
        /// Name of the store the customer is related to
        /// </summary>
        public string StoreName { get; set; }

        /// <summary>
        /// Store's Address Line 1 
        /// </summary>
        public string StoreAddress1 { get; set; }

        /// <summary>
        /// Store's Address Line 2
        /// </summary>
        public string StoreAddress2 { get; set; }

        /// <summary>
        /// Store's City
        /// </summary>
        public string StoreCity { get; set; }

        /// <summary>
        /// Store's State
        /// </summary>
        public string StoreState { get; set; }

        /// <summary>
        /// Store's Zip Code
        /// </summary>
        public string StoreZip { get; set; }

        /// <summary>
        /// Store's Preffered Phone
        /// </summary>
        public string StorePreferredPhone { get; set; }

        public string FormattedStoreInfo
        {
            // Store block, one item per line: company and store, address line 1, city/state/zip,
            // and the formatted phone. StoreAddress2 is not included.
            get { return CompanyName + " - " + StoreName + "\r\n" + StoreAddress1 + " \r\n" + StoreCity + ", " + StoreState + " " + StoreZip + "\r\n" + PhoneParser.Parse(StorePreferredPhone); }
        }

        /// <summary>
        /// Start Date to print House Account Statement for
        /// </summary>
        public DateTime StartDate { get; set; }

        /// <summary>
        /// End Date to print House Account Statement for
        /// </summary>
        public DateTime EndDate { get; set; }

        /// <summary>
        /// Sums are recomputed on each read. A null detail collection throws here.
        /// </summary>
        public decimal TransactionTotals { get { return HouseAccountTransactionDetails.Sum(detail => detail.TransactionTotal); } }

        /// <summary>
        /// Payments are summed separately from transactions, so each total reflects only its own
        /// list.
        /// </summary>
        public decimal PaymentTotals { get { return HouseAccountPaymentDetails.Sum(detail => detail.TransactionTotal); } }

        /// <summary>
        /// IEnumerable Collection of Account Details
        /// </summary>
        public IEnumerable<HouseAccountDetailModel> HouseAccountDetails { get { return HouseAccountPaymentDetails.Concat(HouseAccountTransactionDetails); } }

        /// <summary>
        /// IEnumerable Collection of Transactions (new Sale/Exchange transactions)
        /// </summary>
        public IEnumerable<HouseAccountDetailModel> HouseAccountTransactionDetails { get; set; }

        /// <summary>
        /// IEnumerable Collection of Payments 
        /// </summary>
        public IEnumerable<HouseAccountDetailModel> HouseAccountPaymentDetails { get; set; }
    }


    /// <summary>
    /// One posting on a house account, with its payment type names.
    /// </summary>
    public class HouseAccountDetailModel
    {
        /// <summary>
        /// TransactionID of the House Account Posting Record
        /// </summary>
        public long TransactionID { get; set; }

        /// <summary>
        /// TransactionType of the House Account Posting Record. E.G. NEW_SALE, PAYMENT ect.
        /// </summary>
        public string TransactionType { get; set; }

        /// <summary>
        /// Transaction total of the House Account Posting Record
        /// </summary>
        public decimal TransactionTotal { get; set; }

        /// <summary>
        /// Date of the House Account Posting Record
        /// </summary>
        public DateTime TransactionDate { get; set; }

        /// <summary>
        /// Joins the names with a newline plus a space, so every name after the first is indented
        /// one space.
        /// </summary>
        public String PaymentTypes { get { return string.Join("\n ", AllPmtTypes); } }

        /// <summary>
        /// Built-in payment types come first, then user-defined ones. Both lists must be non-null.
        /// </summary>
        public IEnumerable<String> AllPmtTypes { get { return PmtTypes.Concat(UsrDfPmtTypes); } }

        public IEnumerable<String> PmtTypes { get; set; }
        public IEnumerable<String> UsrDfPmtTypes { get; set; }
    }
}
