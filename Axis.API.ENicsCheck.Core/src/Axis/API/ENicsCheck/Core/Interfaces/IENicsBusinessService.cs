/*
 * Declares six synchronous operations, each taking one model object and returning its own response
 * type; how each call is carried out is left to implementers.
 */
using Axis.API.ENicsCheck.Core.Models;

namespace Axis.API.ENicsCheck.Core.Interfaces
{
    public interface IENicsBusinessService
    {
        ENicsSearchResponse Search(ENicsSearchRequest request);

        /// <summary>
        /// Unlike the other five operations, this one takes a credential rather than a request
        /// object.
        /// </summary>
        ENicsGetAvailabilityResponse CheckConnection(ENicsCredential credential);

        ENicsGetValidCodesResponse GetValidCodes(ENicsGetValidCodesRequest request);

        ENicsGetNtnDetailsResponse GetNtnDetails(ENicsGetNtnDetailsRequest request);

        ENicsRetrieveNtnResponse RetrieveNtn(ENicsRetrieveNtnRequest request);

        ENicsAcknowledgeRetrievalResponse AcknowledgeRetrieval(ENicsAcknowledgeRetrievalRequest request);
    }
}
