/*
 * Request with credential validation that carries a person search payload.
 */
namespace Axis.API.ENicsCheck.Core.Models
{
    public class ENicsSearchRequest : BaseENicsCredentialsRequest
    {
        public ENicsSearchModel ENicsSearch { get; set; }
    }
}
