/*
 * Response that keeps error messages and carries the availability result as a plain string.
 */
namespace Axis.API.ENicsCheck.Core.Models
{
    public class ENicsGetAvailabilityResponse : BaseENicsErrorResponse
    {
        public string Response { get; set; }
    }
}
