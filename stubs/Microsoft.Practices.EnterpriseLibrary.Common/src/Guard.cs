// Stand-in for Enterprise Library's Common.Utility namespace (the library is not served here).
// AxisBusinessService.Implementation imports the namespace; its argument guard is the one type it holds here.
using System;

namespace Microsoft.Practices.EnterpriseLibrary.Common.Utility
{
    /// <summary>
    /// Argument checks.
    /// </summary>
    public static class Guard
    {
        /// <summary>Throws ArgumentNullException when the value is null.</summary>
        public static void ArgumentNotNull(object argumentValue, string argumentName)
        {
            if (argumentValue == null) throw new ArgumentNullException(argumentName);
        }
    }
}
