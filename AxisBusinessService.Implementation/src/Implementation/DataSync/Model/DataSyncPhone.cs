using System;

namespace AxisBusinessService.Implementation.DataSync.Model
{
    /// <summary>
    /// Sync shape of a customer phone; voice and text flags are held separately.
    /// </summary>
    public class DataSyncPhone
    {
        /// <summary>
        /// This is used instead of "PhoneKey", which in all other usages implies the auto-generated database PhoneKey
        /// we want to use the PhoneID, which is the GUID primary key constraint; while the PhoneKey is just a server generated identity key for easy querying
        /// </summary>
        public Guid PhoneID { get; set; }
        public string PhoneType { get; set; }
        public string PhoneNumber { get; set; }
        public bool IsPreferredPhone { get; set; }
        public bool IsVoicePhone { get; set; }
        public bool IsTextMessage { get; set; }
        public bool Active { get; set; }
    }
}
