/*
 * Reports the posting of one day's general ledger entry; it starts as a success, so ErrorMessage
 * and IsSuccess change only on failure.
 */
using System;
using AxisBusinessService.Accounting.Interfaces;

namespace AxisBusinessService.Accounting.Model
{
    public class GeneralLedgerEntryPostResult : IPostResult
    {
        public GeneralLedgerEntryPostResult(DateTime entryDate)
        {
            EntryDate = entryDate;
            IsSuccess = true;
        }
        public DateTime EntryDate { get; set; }
        public DateTime PostDate { get; set; }
        public bool IsSuccess { get; set; }
        public string ErrorMessage { get; set; }
    }
}
