/*
 * Contact model plus an NTN string; the retrieval requests and the search model share it.
 */
namespace Axis.API.ENicsCheck.Core.Models
{
    public class ENicsRequestTypeBaseModel : ENicsContactBaseModel
    {
        public string Ntn { get; set; }
    }
}
