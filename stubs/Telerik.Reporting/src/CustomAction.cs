// Stand-in for Telerik Reporting's interactive actions (the library is not served here): a custom
// action carries named parameters for the viewer's click handler.
using System.Collections.Generic;

namespace Telerik.Reporting
{
    /// <summary>An action run when a report item is clicked in a viewer.</summary>
    public interface IAction
    {
    }

    /// <summary>
    /// An action the hosting application handles itself, reading its Parameters.
    /// </summary>
    public class CustomAction : IAction
    {
        public Dictionary<string, object> Parameters { get; } = new Dictionary<string, object>();
    }
}
