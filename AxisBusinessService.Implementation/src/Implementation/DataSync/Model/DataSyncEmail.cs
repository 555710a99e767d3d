using System;

namespace AxisBusinessService.Implementation.DataSync.Model
{
    /// <summary>
    /// Sync shape of a customer email, keyed by its GUID primary key.
    /// </summary>
    public class DataSyncEmail
    {
        /// <summary>
        /// This is used instead of "EmailKey", which in all other usages implies the auto-generated database EmailKey
        /// we want to use the EmailID, which is the GUID primary key constraint; while the EmailKey is just a server generated identity key for easy querying
        /// </summary>
        public Guid EmailID { get; set; }
        public string EmailType { get; set; }
        public string EmailAddress { get; set; }
        public bool IsPreferredEmail { get; set; }
        public bool Active { get; set; }
    }
}
