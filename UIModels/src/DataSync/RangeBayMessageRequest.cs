/*
 * Names one range bay under a Guid key, with an active flag.
 */
using System;

namespace UIModels.DataSync
{
    public class RangeBayMessageRequest
    {
        public Guid RangeBayID { get; set; }
        public string RangeBayName { get; set; }
        public bool Active { get; set; }
    }
}
