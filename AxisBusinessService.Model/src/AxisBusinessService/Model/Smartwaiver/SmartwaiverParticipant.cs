using System;

namespace AxisBusinessService.Model.Smartwaiver
{
    /// <summary>
    /// A person found on a signed waiver: the name, the waiver's id and when it was signed
    /// (null when the service gave no date).
    /// </summary>
    public class SmartwaiverParticipant
    {
        public string WaiverID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public DateTime? DateCreated { get; set; }
    }
}
