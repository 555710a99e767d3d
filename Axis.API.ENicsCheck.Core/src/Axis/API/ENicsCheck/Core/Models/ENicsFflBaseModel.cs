/*
 * Root of the request model chain: an FFL id plus a parameter list that is null unless assigned.
 */
using System.Collections.Generic;

namespace Axis.API.ENicsCheck.Core.Models
{
    public class ENicsFflBaseModel
    {
        public string FflId { get; set; }
        public List<ENicsAdditionalParam> AdditionalParams { get; set; }
    }
}
