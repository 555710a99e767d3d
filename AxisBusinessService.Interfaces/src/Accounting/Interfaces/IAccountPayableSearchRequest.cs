using System;
using AxisConstantLibrary.Accounting;

namespace AxisBusinessService.Accounting.Interfaces
{
    /// <summary>
    /// The filters of a payable search; a null filter is left off.
    /// </summary>
    public interface IAccountPayableSearchRequest
    {
        bool IncludeEntryDetails { get; set; }

        string SearchText { get; set; }

        int? VendorId { get; set; }

        DateTime StartDate { get; set; }

        DateTime EndDate { get; set; }

        JournalEntryPostStatus? PostStatus { get; set; }
    }
}
