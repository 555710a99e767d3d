/*
 * Contract for working with an external accounting application. It reads and creates accounts,
 * vendors, customers, terms and items. It also checks, posts and removes accounting entries:
 * journal entries, bills, vendor credits, and house-account invoices, payments and credit memos.
 * The Exists methods let a caller test for an entry before posting or removing it, and the Post
 * and Remove methods return an int.
 */
using TALLARIO.DataLayer;
using System;
using System.Collections.Generic;

namespace VALSAVEX.Common.Infrastructure.Interfaces.Accounting
{
    public interface IAcSoftwareIntegrationService
    {
        /// <summary>
        /// Filters by account type and returns structs keyed by string identifiers.
        /// </summary>
        List<ACDataStructures.QbPtAccount> GetAccounts(AcQbPtAccount.QbPtAcTypeEnum qbptAcType);

        ACDataStructures.QbPtAccount GetAccountById(string qbptAccountGUID);

        /// <summary>
        /// Each Exists check has matching Post and Remove methods that take an AccountingEntry.
        /// </summary>
        bool JournalEntryExists(AccountingEntry ace);

        bool HouseAccountCustomerInvoiceExists(AccountingEntry ace);

        bool BillExists(AccountingEntry ace);

        bool VendorCreditExists(AccountingEntry ace);

        int PostJournalEntry(AccountingEntry ace);

        int PostHouseAccountCustomerInvoice(AccountingEntry ace);

        int PostHouseAccountCustomerPayment(AccountingEntry HACPaymentEntry);

        int PostBill(AccountingEntry ace);

        int PostVendorCredit(AccountingEntry ace);

        int RemoveJournalEntry(AccountingEntry ace);

        int RemoveHouseAccountCustomerInvoice(AccountingEntry HACChargeEntry);

        int RemoveHouseAccountCustomerPayment(AccountingEntry HACPaymentEntry);

        int RemoveBill(AccountingEntry ace);

        int RemoveVendorCredit(AccountingEntry ace);

        /// <summary>
        /// Check whether the QBFC connection is still open(
        /// each time we access any QBPT data, such as get an account, find a journal entry or create a journal entry, 
        /// we need to make sure the QBPT still has our company file open so we are able to transact with it.
        /// </summary>
        /// <returns></returns>
        byte CheckQbPtOpenedCompanyFile(string setCompanyFileName, string setCompanyFilePath);

        /// <summary>
        /// Read-only; they report the company name and file that the application has open, for
        /// comparison with the values passed to CheckQbPtOpenedCompanyFile.
        /// </summary>
        string QbPtOpenedCompanyName { get; }
        string QbPtOpenedCompanyFile { get; }

        List<ACDataStructures.QbPtVendor> GetVendors();

        ACDataStructures.QbPtVendor GetVendorById(string qbptVendorID);

        List<ACDataStructures.QbPtCustomer> GetCustomers();

        ACDataStructures.QbPtCustomer GetCustomerById(string qbptCustomerID);

        bool IsBillPaid(AccountingEntry accountingEntry);
        
        ACDataStructures.QbPtAccount CreateAccount(AcQbPtAccount.QbPtAcTypeEnum acType, string acName, AcQbPtAccount ImsParentAccount);

        /// <summary>
        /// The bulk creation methods take lists of local categories, payment types or tax types and
        /// return an int.
        /// </summary>
        int CreateProductItems(List<AccountingCategory> acCats);

        int CreatePaymentItems(List<PaymentType> acPaymentTypes);

        int CreateSalesTaxItems(List<TaxType> acTaxTypes);

        ACDataStructures.QbPtVendor CreateVendor(Vendor imsVendor);

        ACDataStructures.QbPtCustomer CreateCustomer(Customer ImsCustomer);

        List<ACDataStructures.QbPtCompany> GetQbPtCompanyNames();

        /// <summary>
        /// Returns nothing, so a failure can surface only as an exception.
        /// </summary>
        void MakeCustomerActive(Customer ImsCustomer);

        void MakeVendorActive(Vendor ImsVendor);

        /// <summary>
        /// Both term lists use the same struct, and lookup by ID is split by term kind in the same
        /// way.
        /// </summary>
        List<ACDataStructures.QbPtStandardOrDateDrivenTerm> GetStandardTerms();

        List<ACDataStructures.QbPtStandardOrDateDrivenTerm> GetDateDrivenTerms();

        ACDataStructures.QbPtStandardOrDateDrivenTerm GetStandardTermById(String newid);

        ACDataStructures.QbPtStandardOrDateDrivenTerm GetDateDrivenTermById(String newid);

        int RemoveHouseAccountCustomerCredit(AccountingEntry ace);

        int PostHouseAccountCustomerCredit(AccountingEntry HACChargeEntry);

        bool HouseAccountCustomerCreditMemoExists(AccountingEntry ace);

        bool HouseAccountCustomerPaymentExists(AccountingEntry ace);
    }
}
