/*
 * Credential values that BaseENicsCredentialsRequest checks for blanks; IsTest is carried along
 * but not checked there.
 */
namespace Axis.API.ENicsCheck.Core.Models
{
    public class ENicsCredential
    {
        public string FFLID { get; set; }
        public string PrivateCertificateSerialNumber { get; set; }
        public string PublicFbiCertificateSerialNumber { get; set; }
        public bool IsTest { get; set; }
    }
}
