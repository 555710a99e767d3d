/*
 * Base for responses; any collected error message marks the response as failed.
 */
using System.Collections.Generic;
using System.Linq;

namespace Axis.API.ENicsCheck.Core.Models
{
    public class BaseENicsErrorResponse
    {
        /// <summary>
        /// Starts as an empty list, so IsError reads false until a message is added.
        /// </summary>
        public List<string> ErrorMessages { get; set; } = new List<string>();
        public bool IsError => ErrorMessages.Any();
    }
}
