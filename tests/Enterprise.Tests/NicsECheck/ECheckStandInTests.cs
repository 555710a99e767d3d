using System;
using System.ServiceModel;
using NicsECheck.Model;
using NicsEzcheckService;
using Xunit;

namespace Enterprise.Tests.NicsECheck
{
    /// <summary>
    /// Axis.API.ENicsCheck.Core's NicsEzcheckClient on its configured endpoint, against the E-Check stand-in started at
    /// that address. The client is made and called in an application domain of its own (<see cref="OwnDomain"/>).
    /// </summary>
    public class ECheckStandInTests : IDisposable
    {
        private const string FflId = "1-23-456-78-9A-12345";
        /// <summary>
        /// Even reading the endpoint address builds a client from config, so it also runs in a
        /// separate domain.
        /// </summary>
        private readonly IDisposable _server =
            Program.Start(OwnDomain.Run(() => new NicsEzcheckClient().Endpoint.Address.Uri.ToString()), new ECheckService());

        public void Dispose()
        {
            _server.Dispose();
        }

        [Fact]
        public void SubmittedCheckGetsATransactionNumberWhoseStatusReadsBack()
        {
            OwnDomain.Run(() =>
            {
                var client = new NicsEzcheckClient();
                var search = client.Search(new SearchType
                {
                    FFLID = FflId,
                    SubjectData = new SubjectDataType { Gender = new SEXCodeType { Value = SEXCodeSimpleType.F } }
                });
                Assert.False(string.IsNullOrEmpty(search.NtN));

                var details = client.GetNtnDetails(new GetNtnDetailsRequest { FFLID = FflId, NtN = search.NtN });
                // The raw NtnStatus is wrapped in the status model only to use its IsNew reading.
                var status = new NicsECheckCheckStatusModel { IsSuccess = true, ResponseStatus = details.NtnStatus };
                Assert.True(status.IsNew);

                // Acknowledging before RetrieveNtn reports FAILURE and after it SUCCESS, so these
                // three calls must stay in this order.
                Assert.Equal(ResponseStatusType.FAILURE, client.AcknowledgeRetrieval(new AcknowledgeRetrievalRequest { FFLID = FflId, NtN = search.NtN }).Status);
                client.RetrieveNtn(new RetrieveRequest { FFLID = FflId, NtN = search.NtN });
                Assert.Equal(ResponseStatusType.SUCCESS, client.AcknowledgeRetrieval(new AcknowledgeRetrievalRequest { FFLID = FflId, NtN = search.NtN }).Status);

                // Another dealer does not see the check.
                Assert.Throws<FaultException>(() => client.GetNtnDetails(new GetNtnDetailsRequest { FFLID = "9-99-999-99-9Z-99999", NtN = search.NtN }));
            });
        }

        [Fact]
        public void RequestWithoutCredentialsFaults()
        {
            OwnDomain.Run(() =>
            {
                var client = new NicsEzcheckClient();
                var fault = Assert.Throws<FaultException>(() => client.Search(new SearchType()));
                Assert.Contains("FFL Id is empty", fault.Message);
            });
        }
    }
}
