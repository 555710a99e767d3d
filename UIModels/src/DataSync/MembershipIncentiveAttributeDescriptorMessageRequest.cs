/*
 * One descriptor attached to a membership incentive through MembershipIncentiveId, naming an
 * attribute, department, item and manufacturer with a value, scoped to a store.
 */
using System;

namespace UIModels.DataSync
{
    public class MembershipIncentiveAttributeDescriptorMessageRequest
    {
        public bool Active { get; set; }
        public string AttributeName { get; set; }
        public string DepartmentName { get; set; }
        public string DescriptorValue { get; set; }
        public string ItemName { get; set; }
        public string ManufacturerName { get; set; }
        /// <summary>
        /// This record's own key; MembershipIncentiveId below is the parent incentive.
        /// </summary>
        public Guid MembershipIncentiveAttributeDescriptorId { get; set; }
        public Guid MembershipIncentiveId { get; set; }
        public int StoreId { get; set; }
    }
}
