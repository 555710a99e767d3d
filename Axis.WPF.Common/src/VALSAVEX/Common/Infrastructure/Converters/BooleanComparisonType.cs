using System;
using System.Windows.Data;

namespace VALSAVEX.Common.Infrastructure.Converters
{
    /// <summary>
    /// Enum to add a two way binding convert that allows the selector type that should be used. (Ex AND OR)
    /// </summary>
    public enum BooleanComparisonType
    {
        /// <summary>
        /// Binding will uses && to build the resulting value.
        /// </summary>
        AND,
        /// <summary>
        /// Binding will uses || to build the resulting value.
        /// </summary>
        OR            
    };
}
