// Stand-in for the NICS E-Check SOAP service (the server side of Axis.API.ENicsCheck.Core's NicsEzcheck contract, which
// NicsEzcheckClient calls). It keeps, in memory, the checks each dealer (FFL id) submits: a search gives the check a
// new transaction number (NTN) and the status NEW, which its details then report; a retrieval marks it retrieved, and
// only a retrieved check can be acknowledged. Every request must carry the dealer's FFL id, the credential that reaches
// the wire (the certificates belong to the transport), or it faults with the client's own wording for it. The lists of
// NTNs and the valid codes, whose wire types hold nothing the client reads, are not served.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.ServiceModel;
using System.Threading.Tasks;

namespace NicsEzcheckService
{
    public class ECheckService : NicsEzcheck
    {
        private class Check
        {
            public string FflId;
            public NtnStatusType Status;
            public bool Retrieved;
        }

        private readonly Dictionary<string, Check> _checks = new Dictionary<string, Check>();
        private readonly object _lock = new object();

        private static string RequireFflId(string fflId)
        {
            if (string.IsNullOrWhiteSpace(fflId))
            {
                throw new FaultException("FFL Id is empty");
            }
            return fflId;
        }

        private Check Find(RequestType request)
        {
            var fflId = RequireFflId(request?.FFLID);
            Check check;
            if (request.NtN == null || !_checks.TryGetValue(request.NtN, out check) || check.FflId != fflId)
            {
                throw new FaultException("NTN " + request.NtN + " not found for FFL " + fflId);
            }
            return check;
        }

        public SearchResponse Search(Search request)
        {
            var fflId = RequireFflId(request.SearchRequest?.FFLID);
            lock (_lock)
            {
                var ntn = DateTime.Today.ToString("yyMMdd", CultureInfo.InvariantCulture) + (_checks.Count + 1).ToString("D4");
                _checks.Add(ntn, new Check { FflId = fflId, Status = NtnStatusType.NEW });
                return new SearchResponse { SearchResponse1 = new SearchResponseType { NtN = ntn } };
            }
        }

        public GetNtnDetailsResponse GetNtnDetails(GetNtnDetails request)
        {
            lock (_lock)
            {
                return new GetNtnDetailsResponse { NtnDetailsResponse = new NtnDetailsType { NtnStatus = Find(request.GetNtnDetailsRequest).Status } };
            }
        }

        public RetrieveNtnResponse RetrieveNtn(RetrieveNtn request)
        {
            lock (_lock)
            {
                var check = Find(request.RetrieveNtnRequest);
                check.Retrieved = true;
                return new RetrieveNtnResponse { NtnDetailsResponse = new NtnDetailsType { NtnStatus = check.Status } };
            }
        }

        public AcknowledgeRetrievalResponse AcknowledgeRetrieval(AcknowledgeRetrieval request)
        {
            lock (_lock)
            {
                var retrieved = Find(request.AcknowledgeRetrievalRequest).Retrieved;
                return new AcknowledgeRetrievalResponse
                {
                    AcknowledgeResponse = new ResponseType { Status = retrieved ? ResponseStatusType.SUCCESS : ResponseStatusType.FAILURE }
                };
            }
        }

        public GetAvailabilityResponse GetAvailability(GetAvailability request)
        {
            RequireFflId(request.GetAvailabilityRequest?.FFLID);
            return new GetAvailabilityResponse { AvailabilityResponse = new AvailabilityResponseType() };
        }

        private static FaultException NotServed(string operation)
        {
            return new FaultException(operation + " is not served by the stand-in");
        }

        public GetValidCodesResponse GetValidCodes(GetValidCodes request) { throw NotServed("GetValidCodes"); }
        public GetRetrievedNtnsResponse GetRetrievedNtns(GetRetrievedNtns request) { throw NotServed("GetRetrievedNtns"); }
        public GetRetrievableNtnsResponse GetRetrievableNtns(GetRetrievableNtns request) { throw NotServed("GetRetrievableNtns"); }
        public GetUnretrievedNtnsResponse GetUnretrievedNtns(GetUnretrievedNtns request) { throw NotServed("GetUnretrievedNtns"); }

        // The endpoint serves the synchronous operations; the task forms only complete the contract.
        public Task<SearchResponse> SearchAsync(Search request) { return Task.FromResult(Search(request)); }
        public Task<GetNtnDetailsResponse> GetNtnDetailsAsync(GetNtnDetails request) { return Task.FromResult(GetNtnDetails(request)); }
        public Task<RetrieveNtnResponse> RetrieveNtnAsync(RetrieveNtn request) { return Task.FromResult(RetrieveNtn(request)); }
        public Task<AcknowledgeRetrievalResponse> AcknowledgeRetrievalAsync(AcknowledgeRetrieval request) { return Task.FromResult(AcknowledgeRetrieval(request)); }
        public Task<GetAvailabilityResponse> GetAvailabilityAsync(GetAvailability request) { return Task.FromResult(GetAvailability(request)); }
        public Task<GetValidCodesResponse> GetValidCodesAsync(GetValidCodes request) { return Task.FromResult(GetValidCodes(request)); }
        public Task<GetRetrievedNtnsResponse> GetRetrievedNtnsAsync(GetRetrievedNtns request) { return Task.FromResult(GetRetrievedNtns(request)); }
        public Task<GetRetrievableNtnsResponse> GetRetrievableNtnsAsync(GetRetrievableNtns request) { return Task.FromResult(GetRetrievableNtns(request)); }
        public Task<GetUnretrievedNtnsResponse> GetUnretrievedNtnsAsync(GetUnretrievedNtns request) { return Task.FromResult(GetUnretrievedNtns(request)); }
    }
}
