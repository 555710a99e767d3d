using System;

namespace AxisBusinessService.Implementation.DataSync.Model
{
    /// <summary>
    /// Sync shape of a customer web address, keyed by its GUID.
    /// </summary>
    public class DataSyncURL
    {
        /// <summary>
        /// This is used instead of "URLKey", which in all other usages implies the auto-generated database URLKey
        /// we want to use the URLID, which is the GUID primary key constraint; while the URLKey is just a server generated identity key for easy querying
        /// </summary>
        public Guid URLID { get; set; }
        public string URLType { get; set; }
        public string URLAddress { get; set; }
        public bool IsPreferredURL { get; set; }
        public bool Active { get; set; }
    }
}
