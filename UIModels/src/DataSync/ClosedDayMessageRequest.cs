/*
 * Marks one calendar date closed for a given company and store.
 */
using System;

namespace UIModels.DataSync
{
    public class ClosedDayMessageRequest
    {
        public int ClosedDayID { get; set; }
        public int CompanyID { get; set; }
        public int StoreID { get; set; }
        public DateTime ClosedDate { get; set; }
        public bool Active { get; set; }
    }
}
