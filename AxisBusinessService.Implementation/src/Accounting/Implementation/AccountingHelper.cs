/*
 * Static helpers that turn a debit/credit pair into an amount and a post type, and that build
 * prefixed local system ids such as "DEPARTMENT-12" and parse them back to numbers.
 */
using System;
using AxisBusinessService.Accounting.Interfaces;
using AxisConstantLibrary;
using AxisConstantLibrary.Accounting;
using TALLARIO.DataLayer;
using AxisConstantLibrary.Accounting.Interfaces;

namespace AxisBusinessService.Accounting.Implementation
{
	public static class AccountingHelper
    {
        #region Public Constants
        public static int GiftCardDeparment = 118;
        /// <summary>
        /// Evaluates to "DEPARTMENT-0", the id that the entry services treat as an undefined
        /// department.
        /// </summary>
        public static string UndefinedLocalSystemId =  "DEPARTMENT-" + 0;
        public static string DepartmentPrefix = "DEPARTMENT-";
        public static string TaxTypePrefix = "TAXTYPE-";
        public static string VendorTypePrefix = "VENDOR-";
        public static string PaymentTypePrefix = "PAYMENTTYPE-";
        #endregion

        #region Public Methods

        /// <summary>
        /// Credit wins whenever it is positive; otherwise the entry is a debit, even when both
        /// sides are zero. For example, Credit 0 and Debit 25 give Debit here and an amount of 25
        /// below.
        /// </summary>
        public static AccountPostType GetPostTypeFromDebitCreditObject(IDebitCredit debitCredit)
        {
            return debitCredit.Credit > 0 ? AccountPostType.Credit : AccountPostType.Debit;
        }

        public static decimal GetAmountFromDebitCreditObject(IDebitCredit debitCredit)
        {
            return debitCredit.Credit > 0 ? debitCredit.Credit : debitCredit.Debit;
        }

        public static string GetDeptLocalSystemId(long departmentId)
        {
            return GetLocalStringSystemId(DepartmentPrefix, departmentId);
        }

        public static int GetDeptLocalSystemId(string localSystemId)
        {
            return GetLocalSystemId(DepartmentPrefix, localSystemId);
        }

        public static string GetTaxTypeLocalSystemId(int taxTypeId)
        {
            return GetLocalStringSystemId(TaxTypePrefix, taxTypeId);
        }

        public static int GetTaxTypeLocalSystemId(string localSystemId)
        {
            return GetLocalSystemId(TaxTypePrefix, localSystemId);
        }

        public static string GetVendorLocalSystemId(int vendorId)
        {
            return GetLocalStringSystemId(VendorTypePrefix, vendorId);
        }

        public static int GetVendorLocalSystemId(string localSystemId)
        {
            return GetLocalSystemId(VendorTypePrefix, localSystemId);
        }

        public static string GetPaymentTypeLocalSystemId(string paymentTypeId)
        {
            return GetLocalStringSystemId(PaymentTypePrefix, paymentTypeId);
        }

        /// <summary>
        /// Removes replacementString, matching case exactly, and parses the rest, returning 0 on
        /// failure. For example, ("TAXTYPE-", "TAXTYPE-7") gives 7 and ("TAXTYPE-", "VENDOR-7")
        /// gives 0. A null or empty replacementString parses the id unchanged.
        /// </summary>
        public static int GetLocalSystemId(string replacementString, string localSystemId)
        {
            int id;
            if (!Int32.TryParse(string.IsNullOrEmpty(replacementString) ? 
                            localSystemId 
                            : localSystemId.Replace(replacementString, string.Empty), out id))
            {
                return 0;
            }
            return id;
        }

        #endregion


        #region Private Methods
        /// <summary>
        /// Plain concatenation, so GetDeptLocalSystemId(12) gives "DEPARTMENT-12", and parsing that
        /// with the same prefix returns 12.
        /// </summary>
        private static string GetLocalStringSystemId<T>(string prefixString, T localSystemId)
        {
            return prefixString + localSystemId;
        }

        #endregion
    }

}
