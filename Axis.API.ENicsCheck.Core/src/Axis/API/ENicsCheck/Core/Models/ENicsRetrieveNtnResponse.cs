/*
 * Response that keeps error messages and carries NTN details for a retrieval.
 */
namespace Axis.API.ENicsCheck.Core.Models
{
    public class ENicsRetrieveNtnResponse : BaseENicsErrorResponse
    {
        public NtnDetailsType NtnDetails { get; set; }
    }
}
