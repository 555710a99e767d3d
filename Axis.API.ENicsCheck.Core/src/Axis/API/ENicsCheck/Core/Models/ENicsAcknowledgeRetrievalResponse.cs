/*
 * Response that keeps error messages and holds one ResponseType value.
 */
namespace Axis.API.ENicsCheck.Core.Models
{
    public class ENicsAcknowledgeRetrievalResponse : BaseENicsErrorResponse
    {
        public ResponseType ResponseType { get; set; }
    }
}
