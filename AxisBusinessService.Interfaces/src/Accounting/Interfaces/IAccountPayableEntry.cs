using System;
using System.Collections.Generic;
using AxisConstantLibrary.Accounting;
using static AxisExceptionTypes.Accounting.MissingMappingException;

namespace AxisBusinessService.Accounting.Interfaces
{
    /// <summary>
    /// The journal entry of a payable, as it is shown and posted to the accounting package.
    /// </summary>
    public interface IAccountPayableEntry
    {
        DateTime EntryDate { get; set; }

        DateTime DueDate { get; set; }

        DateTime PostDate { get; set; }

        string InvoiceNumber { get; set; }

        string PONumber { get; set; }

        string VendorOrderNumber { get; set; }

        int VendorId { get; set; }

        string VendorName { get; set; }

        /// <summary>
        /// The vendor's id in the accounting package.
        /// </summary>
        string VendorAccountingSystemID { get; set; }

        long? VendorInvoiceId { get; set; }

        long? SalesOrderID { get; set; }

        JournalEntryPostStatus JournalEntryPostStatus { get; set; }

        bool IsPosted { get; }

        IList<IAccountEntryItem> AccountPayableEntryItems { get; set; }

        /// <summary>
        /// The local records that have no account mapped; the entry can't be posted while any remain.
        /// </summary>
        List<MisssingMappingInformation> MisssingMapping { get; set; }
    }
}
