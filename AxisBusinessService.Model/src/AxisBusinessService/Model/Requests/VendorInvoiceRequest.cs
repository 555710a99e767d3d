/*
 * Describes a vendor invoice query with an id and an optional date range.
 */
using System;

namespace AxisBusinessService.Model.Requests
{
    public class VendorInvoiceRequest
    {
        public long ID { get; private set; }
        public DateTime? StartDate { get; private set; }
        public DateTime? EndDate { get; private set; }
        public bool IncludeAccountingPostedInfo { get; set; }
        public bool IsPendingInvoicesOnly { get; set; }

        public VendorInvoiceRequest(int id, DateTime? startDate, DateTime? endDate, bool isAccountingPosted)
        {
            ID = id;
            // Drops the time of day, so 3:45 PM on a date becomes midnight of that date; null
            // stays null. The int id is widened to long above.
            StartDate = startDate?.Date;
            EndDate = endDate?.Date;
            IncludeAccountingPostedInfo = isAccountingPosted;
        }
    }
}
