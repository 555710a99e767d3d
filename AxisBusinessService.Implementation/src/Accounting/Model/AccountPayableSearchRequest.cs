/*
 * Collects the criteria for searching accounts-payable entries, plus a flag saying whether entry
 * details are wanted.
 */
using AxisBusinessService.Accounting.Interfaces;
using AxisConstantLibrary.Accounting;
using System;

namespace AxisBusinessService.Accounting.Model
{
    public class AccountPayableSearchRequest : IAccountPayableSearchRequest
    {
        public bool IncludeEntryDetails { get; set; }
        public string SearchText { get; set; }
        public int? VendorId { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        /// <summary>
        /// A null PostStatus or VendorId leaves that filter unset, while the date range is always
        /// present.
        /// </summary>
        public JournalEntryPostStatus? PostStatus { get; set; } 
    }
}
