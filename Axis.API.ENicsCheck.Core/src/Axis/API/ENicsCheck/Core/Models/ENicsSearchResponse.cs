/*
 * Search response that keeps error messages and holds the XML request text next to the result.
 */
namespace Axis.API.ENicsCheck.Core.Models
{
    public class ENicsSearchResponse : BaseENicsErrorResponse
    {
        public SearchResponseType SearchResponse { get; set; }
        public string XmlRequest { get; set; }
    }
}
