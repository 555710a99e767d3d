namespace NicsECheck.Model
{
    /// <summary>
    /// Request for a NICS E-Check search, with the dealer contact who submits it.
    /// </summary>
    public class NicsECheckSearchRequestModel
    {
        public string ContactUserId { get; set; }
        public string ContactFirstName { get; set; }
        public string ContactLastName { get; set; }
        public string ContactPhoneNumber { get; set; }
    }
}
