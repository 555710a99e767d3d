/*
 * Holds only a credential; it has no validation, because it does not derive from the credentials
 * request base.
 */
namespace Axis.API.ENicsCheck.Core.Models
{
    public class ENicsCheckStatusRequest
    {
        public ENicsCredential NicsECheckCredential { get; set; }
    }
}
