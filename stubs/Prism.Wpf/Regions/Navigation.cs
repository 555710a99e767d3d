// Stand-in for Prism's navigation context and result (Prism.Regions.NavigationContext, NavigationResult); Prism is not
// served by any registry. Written from the callers in this tree: NavigationContext.Parameters (Axis.WPF.Common's
// PrismExtensions, VALSAVEX.Common.Infrastructure's WorkspaceViewModel) and the Action<NavigationResult> callback of
// RequestNavigate.
using System;

namespace Prism.Regions
{
    /// <summary>
    /// Describes one navigation: the target Uri and its parameters.
    /// </summary>
    public class NavigationContext
    {
        public NavigationContext(Uri uri, NavigationParameters parameters)
        {
            Uri = uri;
            Parameters = parameters ?? new NavigationParameters();
        }

        public Uri Uri { get; private set; }

        public NavigationParameters Parameters { get; private set; }
    }

    /// <summary>
    /// Outcome of a navigation request.
    /// </summary>
    public class NavigationResult
    {
        public NavigationResult(NavigationContext context, bool? result)
        {
            Context = context;
            Result = result;
        }

        public NavigationResult(NavigationContext context, Exception error)
        {
            Context = context;
            Error = error;
            Result = false;
        }

        public NavigationContext Context { get; private set; }

        /// <summary>
        /// True when the view was shown, false when navigation failed.
        /// </summary>
        public bool? Result { get; private set; }

        public Exception Error { get; private set; }
    }
}
