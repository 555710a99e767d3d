using System;

namespace AxisBusinessService.Implementation.DataSync.Model
{
    /// <summary>
    /// Sync shape of a customer address, keyed by its GUID so it identifies the same row across
    /// stores.
    /// </summary>
    public class DataSyncAddress
    {
        /// <summary>
        /// This is used instead of "AddressKey", which in all other usages implies the auto-generated database AddressKey
        /// we want to use the AddressID, which is the GUID primary key constraint; while the AddressKey is just a server generated identity key for easy querying
        /// </summary>
        public Guid AddressID { get; set; }
        public string AddressType { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string Country { get; set; }
        public string Zip { get; set; }
        public string County { get; set; }
        public bool IsPreferredAddress { get; set; }
        public bool Active { get; set; }
    }
}
