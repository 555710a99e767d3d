/*
 * Links a membership incentive to one product UPC within a company and store.
 */
using System;

namespace UIModels.DataSync
{
    public class MembershipIncentiveProductMessageRequest
    {
        public bool Active { get; set; }
        public int CompanyId { get; set; }
        public Guid MembershipIncentiveProductId { get; set; }
        public Guid MembershipIncentiveId { get; set; }
        public string ProductUpc { get; set; }
        public int StoreId { get; set; }
    }
}
