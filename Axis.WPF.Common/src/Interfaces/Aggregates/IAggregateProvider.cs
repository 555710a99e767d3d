using Telerik.Windows.Data;

namespace Axis.WPF.Common.Interfaces.Aggregates
{
    /// <summary>
    /// Interface used to supplement the default aggregate functionality provided by Telerik. Intended for use where
    /// aggregate behavior is desired in cases where Telerik does not provide controls for said aggregate.
    /// </summary>
    public interface IAggregateProvider
    {
        /// <summary>
        /// Gets the aggregate function for the given property.
        /// </summary>
        /// <param name="propertyName">The name of the property</param>
        AggregateFunction GetAggregateFunction(string propertyName);
    }
}
