/*
 * Adds contact phone, extension, user id and name strings to the FFL model; the request and search
 * models build on it.
 */
namespace Axis.API.ENicsCheck.Core.Models
{
    public class ENicsContactBaseModel : ENicsFflBaseModel
    {
        public string ContactPhoneNumber { get; set; }
        public string ContactPhoneExtension { get; set; }
        public string ContactUserId { get; set; }
        public string ContactGivenName { get; set; }
        public string ContactSurName { get; set; }
        public string ContactMiddleName { get; set; }
    }
}
