using System;
using System.Linq;
using Axis.API.ENicsCheck.Core.Models;
using NicsECheck.Model;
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

        [Fact]
        public void ResponseIsErrorOnceAMessageIsAdded()
        {
            var response = new ENicsSearchResponse();
            Assert.False(response.IsError);

            response.ErrorMessages.Add("FFL Id is empty");
            Assert.True(response.IsError);
        }

        [Fact]
        public void EachStatusFlagMatchesOnlyItsStatus()
        {
            foreach (NtnStatusType status in Enum.GetValues(typeof(NtnStatusType)))
            {
                var model = new NicsECheckCheckStatusModel { ResponseStatus = status };
                var flags = new[]
                {
                    (NtnStatusType.NEW, model.IsNew), (NtnStatusType.RESEARCHING, model.IsResearching),
                    (NtnStatusType.DELAY, model.IsDelay), (NtnStatusType.CANCEL, model.IsCancel),
                    (NtnStatusType.DENY, model.IsDeny), (NtnStatusType.PROCEED, model.IsProceed),
                    (NtnStatusType.OPEN, model.IsOpen)
                };

                Assert.Equal(flags.Where(f => f.Item1 == status).Select(f => f.Item1), flags.Where(f => f.Item2).Select(f => f.Item1));
            }
        }
    }
}
