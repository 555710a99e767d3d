/*
 * Request with credential validation that names which CodeType list to fetch, such as CADENCE or
 * PURPOSEID.
 */
namespace Axis.API.ENicsCheck.Core.Models
{
    public class ENicsGetValidCodesRequest : BaseENicsCredentialsRequest
    {
        public CodeType CodeType { get; set; }
    }
}
