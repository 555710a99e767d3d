/*
 * Checks ENicsSearchRequest's credential validation. With an FFL ID and a whitespace-only private
 * serial, IsValid is false and ErrorMessage holds one line per missing serial, the blank one
 * counted as empty. Filling both serials makes the request valid.
 */
using System;
using Axis.API.ENicsCheck.Core.Models;
using Xunit;

namespace Enterprise.Tests.NicsECheck
{
    public class ENicsModelTests
    {
        [Fact]
        public void CredentialRequestNeedsFflIdAndBothCertificateSerials()
        {
            var request = new ENicsSearchRequest
            {
                ENicsCredential = new ENicsCredential { FFLID = "1-23-456-78-9A-12345", PrivateCertificateSerialNumber = " " }
            };

            Assert.False(request.IsValid);
            Assert.Equal(new[] { "Private Certificate Serial Number is empty", "Public FBI Certificate Serial Number is empty" },
                request.ErrorMessage.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));

            request.ENicsCredential.PrivateCertificateSerialNumber = "0A1B";
            request.ENicsCredential.PublicFbiCertificateSerialNumber = "2C3D";
            Assert.True(request.IsValid);
        }
    }
}
