/*
 * A Telerik group descriptor that can order groups by an aggregate of their items, such as a
 * column total, instead of by the group key.
 */
using System.Linq.Expressions;
using Telerik.Windows.Data;
using Telerik.Windows.Controls;

namespace Axis.WPF.Common.Controls.Grids.Behaviors
{
    /// <summary>
    /// Provides a way to sort descriptors by another property
    /// </summary>
    public class SortingGroupDescriptor : Telerik.Windows.Data.GroupDescriptor
    {
        private Telerik.Windows.Data.AggregateFunction _sortFunction;
        /// <summary>
        /// Setting it raises PropertyChanged so listeners see the new function.
        /// </summary>
        public Telerik.Windows.Data.AggregateFunction SortFunction
        {
            get { return _sortFunction; }
            set
            {
                _sortFunction = value;
                this.OnPropertyChanged("SortFunction");
            }
        }

        /// <summary>
        /// This property will be used by the <see cref="DefaultAggregateProvider"/>. If using the <see cref="DefaultAggregateProvider"/>, the aggregate
        /// function defined for that grid column will take precedence over the SortFunction.
        /// </summary>
        public GridViewColumn Column { get; set; }

        public override Expression CreateGroupSortExpression(Expression groupingExpression)
        {
            // Without SortFunction groups sort as the base does; otherwise the aggregate over each
            // group is the sort key, so Sum totals 50, 20, 80 order ascending as 20, 50, 80.
            if (this.SortFunction == null) return base.CreateGroupSortExpression(groupingExpression);

            return this.SortFunction.CreateAggregateExpression(groupingExpression);
        }
    }
}
