/*
 * Holds the record id, NtN and contact names sent with a status request.
 */
namespace NicsECheck.Model
{
    public class NicsECheckCheckStatusRequestModel
    {
        public long E4473Id { get; set; }
        public string NtN { get; set; }
        public object ContactFirstName { get; set; }
        public object ContactLastName { get; set; }
    }
}
