/*
 * Request with credential validation that carries the NTN and contact details for a retrieval.
 */
namespace Axis.API.ENicsCheck.Core.Models
{
    public class ENicsRetrieveNtnRequest : BaseENicsCredentialsRequest
    {
        public ENicsRequestTypeBaseModel Request { get; set; }
    }
}
