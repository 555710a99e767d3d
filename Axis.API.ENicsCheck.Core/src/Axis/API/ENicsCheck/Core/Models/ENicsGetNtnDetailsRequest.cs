/*
 * Request with credential validation that wraps a GetNtnDetailsRequest payload.
 */
namespace Axis.API.ENicsCheck.Core.Models
{
    public class ENicsGetNtnDetailsRequest : BaseENicsCredentialsRequest
    {
        public GetNtnDetailsRequest GetNtnDetailsRequest { get; set; }
    }
}
