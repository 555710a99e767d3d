using System;

namespace UIModels.DataSync
{
    /// <summary>
    /// E-mail address carried inside customer sync messages.
    /// </summary>
    public class EmailModel
    {
        public Guid EmailID { get; set; }
        public string EmailType { get; set; }
        public string EmailAddress { get; set; }
        public bool IsPreferredEmail { get; set; }
        public bool Active { get; set; }
    }
}
