using System;
using System.Collections.Generic;
using AxisBusinessService.Accounting.Interfaces;
using AxisConstantLibrary.Accounting;
using static AxisExceptionTypes.Accounting.MissingMappingException;

namespace AxisBusinessService.Accounting.Model
{
    /// <summary>
    /// The journal entry of a payable. Whether it is posted follows from JournalEntryPostStatus.
    /// </summary>
    public class AccountPayableEntry : IAccountPayableEntry
    {
        private List<MisssingMappingInformation> _misssingMapping;

        /// <param name="useDefaultAccountsPayable">Whether the package posts against its default accounts payable.</param>
        /// <param name="isMultistore">Whether the store is part of a multistore.</param>
        /// <param name="hasAccountingPackage">False when the store has no accounting package.</param>
        public AccountPayableEntry(bool useDefaultAccountsPayable, bool isMultistore, bool hasAccountingPackage = true)
        {
            UseDefaultAccountsPayable = useDefaultAccountsPayable;
            IsMultistore = isMultistore;
            HasAccountingPackage = hasAccountingPackage;
            AccountPayableEntryItems = new List<IAccountEntryItem>();
        }

        public bool UseDefaultAccountsPayable { get; }
        public bool IsMultistore { get; }
        public bool HasAccountingPackage { get; }

        public Guid ApPostingId { get; set; }
        public DateTime EntryDate { get; set; }
        public DateTime DueDate { get; set; }
        public DateTime PostDate { get; set; }
        public string InvoiceNumber { get; set; }
        public decimal InvoiceTotal { get; set; }
        public string Terms { get; set; }
        public string Notes { get; set; }
        public string PONumber { get; set; }
        public string VendorOrderNumber { get; set; }
        public int VendorId { get; set; }
        public string VendorName { get; set; }
        public string VendorAccountingSystemID { get; set; }
        public long? VendorInvoiceId { get; set; }
        public long? SalesOrderID { get; set; }
        public bool IsMultistoreTransfer { get; set; }
        public string MultistoreName { get; set; }
        public Guid MultistoreAccountingTypeAssociationId { get; set; }
        public string MultistoreLocalSystemId { get; set; }
        public JournalEntryPostStatus JournalEntryPostStatus { get; set; }
        public IList<IAccountEntryItem> AccountPayableEntryItems { get; set; }

        public bool IsPosted
        {
            get { return JournalEntryPostStatus == JournalEntryPostStatus.Posted; }
        }

        public List<MisssingMappingInformation> MisssingMapping
        {
            // Created on first read, like AdjustmentEntry's, so callers can count it unchecked.
            get { return _misssingMapping ?? (_misssingMapping = new List<MisssingMappingInformation>()); }
            set { _misssingMapping = value; }
        }
    }
}
