using System;

namespace AxisBusinessService.Model.Smartwaiver
{
    /// <summary>
    /// Search for waiver participants by last name and birth date, among waivers signed after a
    /// given date.
    /// </summary>
    public class SmartwaiverParticipantRequest
    {
        public string LastName { get; set; }
        public DateTime? DateOfBirth { get; set; }
        public DateTime CreatedAfterDate { get; set; }
    }
}
