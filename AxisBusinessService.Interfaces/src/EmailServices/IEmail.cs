using System.Collections.Generic;

namespace AxisBusinessService.Interfaces.EmailServices
{
    /// <summary>
    /// An e-mail filled from a template; each is exported under the number of its reserved template.
    /// </summary>
    public interface IEmail
    {
        bool AllowSchedules { get; }

        IDictionary<string, string> AvailableColumns { get; }
    }
}
