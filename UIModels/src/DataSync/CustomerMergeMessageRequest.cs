/*
 * Merge request naming one primary customer key and any number of secondary keys.
 */
using System;
using System.Collections.Generic;

namespace UIModels.DataSync
{
    public class CustomerMergeMessageRequest
    {
        public CustomerMergeMessageRequest()
        {
            // Starts as an empty list, so keys can be added without a null check.
            SecondaryCustomerDataSyncKeys = new List<Guid>();
        }

        public Guid PrimaryCustomerDataSyncKey { get; set; }
        public List<Guid> SecondaryCustomerDataSyncKeys { get; set; }
    }
}
