/*
 * Request with credential validation that carries an NTN along with contact and FFL details.
 */
namespace Axis.API.ENicsCheck.Core.Models
{
    public class ENicsAcknowledgeRetrievalRequest : BaseENicsCredentialsRequest
    {
        public ENicsRequestTypeBaseModel Request { get; set; }
    }
}
