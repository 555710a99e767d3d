using System;

namespace UIModels.DataSync
{
    /// <summary>
    /// Phone number carried inside customer and vendor sync messages.
    /// </summary>
    public class PhoneModel
    {
        public Guid PhoneID { get; set; }
        public string PhoneType { get; set; }
        public string PhoneNumber { get; set; }
        public bool IsPreferredPhone { get; set; }
        public bool IsVoicePhone { get; set; }
        public bool IsTextMessage { get; set; }
        public bool Active { get; set; }
    }
}
