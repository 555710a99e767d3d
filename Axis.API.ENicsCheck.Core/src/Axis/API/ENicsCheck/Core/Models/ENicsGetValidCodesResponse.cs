/*
 * Response that keeps error messages and carries the valid values for the requested code type.
 */
namespace Axis.API.ENicsCheck.Core.Models
{
    public class ENicsGetValidCodesResponse : BaseENicsErrorResponse
    {
        public ValidValuesType Response { get; set; }
    }
}
