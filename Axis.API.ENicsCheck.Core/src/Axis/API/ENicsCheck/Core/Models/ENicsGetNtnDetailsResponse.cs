/*
 * Response that keeps error messages and carries NTN details from a details lookup.
 */
namespace Axis.API.ENicsCheck.Core.Models
{
    public class ENicsGetNtnDetailsResponse : BaseENicsErrorResponse
    {
        public NtnDetailsType NtnDetailsType { get; set; }
    }
}
