/*
 * Base for requests that carry credentials: validity is worked out by building one message line
 * for each blank credential field.
 */
using System.Text;

namespace Axis.API.ENicsCheck.Core.Models
{
    public class BaseENicsCredentialsRequest
    {
        public ENicsCredential ENicsCredential { get; set; }

        /// <summary>
        /// True only when none of the three credential fields is blank; the message is rebuilt on
        /// every read.
        /// </summary>
        public bool IsValid => string.IsNullOrEmpty(ErrorMessage);

        public string ErrorMessage
        {
            get
            {
                var errorMessage = new StringBuilder();
                // Requires ENicsCredential to be non-null, since its properties are read directly.
                // The checks are independent, so every blank field is reported; for example, two
                // blank serial numbers give two lines.
                if (string.IsNullOrWhiteSpace(ENicsCredential.FFLID))
                {
                    errorMessage.AppendLine("FFL Id is empty");
                }

                if (string.IsNullOrWhiteSpace(ENicsCredential.PrivateCertificateSerialNumber))
                {
                    errorMessage.AppendLine("Private Certificate Serial Number is empty");
                }

                if (string.IsNullOrWhiteSpace(ENicsCredential.PublicFbiCertificateSerialNumber))
                {
                    errorMessage.AppendLine("Public FBI Certificate Serial Number is empty");
                }

                return errorMessage.ToString();
            }
        }
    }
}
