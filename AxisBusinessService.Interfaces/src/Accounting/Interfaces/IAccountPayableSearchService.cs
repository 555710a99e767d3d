/*
 * Searches use an IAccountPayableSearchRequest, and each of the four Is predicates tests one entry
 * against one filter: the text, the vendor, the post status or the date range.
 */
using System;
using System.Collections.Generic;
using AxisConstantLibrary.Accounting;

namespace AxisBusinessService.Accounting.Interfaces
{
    /// <summary>
    /// Searches the payable journal entries.
    /// </summary>
    public interface IAccountPayableSearchService
    {
        IList<IAccountPayableEntry> SearchAccountPayableEntries(IAccountPayableSearchRequest request);

        IList<IAccountPayableEntry> SearchAccountPayablePostingEntries(IAccountPayableSearchRequest request);

        bool IsSearchTermMatch(string searchTerm, IAccountPayableEntry entry);

        /// <summary>
        /// The vendor id and the status are nullable here, matching the request's nullable filters.
        /// </summary>
        bool IsVendorNameMatch(int? vendorId, IAccountPayableEntry entry);

        bool IsTypeMatch(JournalEntryPostStatus? type, IAccountPayableEntry entry);

        bool IsWithinDateRange(DateTime startDate, DateTime endDate, IAccountPayableEntry entry);
    }
}
