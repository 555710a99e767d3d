// Stand-in for Telerik UI for WPF's data descriptors (Telerik.Windows.Data; the library is not
// served here): group, sort and filter descriptors, the filter operators and the column-filter
// parts that the grid helpers read.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;

namespace Telerik.Windows.Data
{
    /// <summary>Groups a grid's rows.</summary>
    public interface IGroupDescriptor : INotifyPropertyChanged
    {
        object DisplayContent { get; set; }

        ListSortDirection SortDirection { get; set; }
    }

    /// <summary>Sorts a grid's rows.</summary>
    public interface ISortDescriptor : INotifyPropertyChanged
    {
        ListSortDirection SortDirection { get; set; }
    }

    /// <summary>Filters a grid's rows: CreateFilterExpression gives a bool expression over one row.</summary>
    public interface IFilterDescriptor : INotifyPropertyChanged
    {
        Expression CreateFilterExpression(Expression instance);
    }

    /// <summary>Base of the objects that raise PropertyChanged.</summary>
    public abstract class DescriptorBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// A grouping with its header content, order and group totals.
    /// </summary>
    public abstract class GroupDescriptorBase : DescriptorBase, IGroupDescriptor
    {
        private object _displayContent;
        private ListSortDirection _sortDirection;

        public object DisplayContent
        {
            get { return _displayContent; }
            set { _displayContent = value; OnPropertyChanged("DisplayContent"); }
        }

        public ListSortDirection SortDirection
        {
            get { return _sortDirection; }
            set { _sortDirection = value; OnPropertyChanged("SortDirection"); }
        }

        /// <summary>The totals shown for each group.</summary>
        public AggregateFunctionCollection AggregateFunctions { get; } = new AggregateFunctionCollection();

        /// <summary>
        /// The key the groups are ordered by: given an expression for one group (an
        /// IGrouping), the group's Key.
        /// </summary>
        public virtual Expression CreateGroupSortExpression(Expression groupingExpression)
        {
            return Expression.Property(groupingExpression, "Key");
        }
    }

    /// <summary>Groups by a member of the row.</summary>
    public class GroupDescriptor : GroupDescriptorBase
    {
        private string _member;

        public string Member
        {
            get { return _member; }
            set { _member = value; OnPropertyChanged("Member"); }
        }
    }

    /// <summary>Base of the filter descriptors.</summary>
    public abstract class FilterDescriptorBase : DescriptorBase, IFilterDescriptor
    {
        public abstract Expression CreateFilterExpression(Expression instance);
    }

    public enum FilterOperator
    {
        IsLessThan,
        IsLessThanOrEqualTo,
        IsEqualTo,
        IsNotEqualTo,
        IsGreaterThanOrEqualTo,
        IsGreaterThan,
        StartsWith,
        EndsWith,
        Contains,
        DoesNotContain,
        IsContainedIn,
        IsNotContainedIn,
        IsNull,
        IsNotNull,
        IsEmpty,
        IsNotEmpty
    }

    public enum FilterCompositionLogicalOperator
    {
        And,
        Or
    }

    /// <summary>One operator-and-value condition of a column's field filter.</summary>
    public abstract class OperatorValueFilterDescriptorBase : DescriptorBase
    {
        /// <summary>The Value of a condition the user has not filled in.</summary>
        public static readonly object UnsetValue = new object();

        private FilterOperator _operator = FilterOperator.IsEqualTo;
        private object _value = UnsetValue;

        public FilterOperator Operator
        {
            get { return _operator; }
            set { _operator = value; OnPropertyChanged("Operator"); }
        }

        public object Value
        {
            get { return _value; }
            set { _value = value; OnPropertyChanged("Value"); }
        }

        public bool IsCaseSensitive { get; set; }

        /// <summary>True once a value is set, or for operators that need none.</summary>
        public bool IsActive
        {
            get
            {
                return _value != UnsetValue
                       || _operator == FilterOperator.IsNull || _operator == FilterOperator.IsNotNull
                       || _operator == FilterOperator.IsEmpty || _operator == FilterOperator.IsNotEmpty;
            }
        }
    }

    /// <summary>A column filter by a list of allowed values.</summary>
    public interface IDistinctValuesFilterDescriptor
    {
        ICollection<object> DistinctValues { get; }
    }

    /// <summary>A column filter by up to two operator conditions.</summary>
    public interface IFieldFilterDescriptor
    {
        OperatorValueFilterDescriptorBase Filter1 { get; }

        OperatorValueFilterDescriptorBase Filter2 { get; }

        FilterCompositionLogicalOperator LogicalOperator { get; set; }
    }

    internal class DistinctValuesFilterDescriptor : IDistinctValuesFilterDescriptor
    {
        public ICollection<object> DistinctValues { get; } = new ObservableCollection<object>();
    }

    internal class OperatorValueFilterDescriptor : OperatorValueFilterDescriptorBase
    {
    }

    internal class FieldFilterDescriptor : IFieldFilterDescriptor
    {
        public OperatorValueFilterDescriptorBase Filter1 { get; } = new OperatorValueFilterDescriptor();

        public OperatorValueFilterDescriptorBase Filter2 { get; } = new OperatorValueFilterDescriptor();

        public FilterCompositionLogicalOperator LogicalOperator { get; set; }
    }

    /// <summary>How a child table's rows are found from a parent row.</summary>
    public abstract class TableRelation
    {
    }

    /// <summary>The child rows are the value of a property of the parent row.</summary>
    public class PropertyRelation : TableRelation
    {
        public PropertyRelation(string parentPropertyName)
        {
            ParentPropertyName = parentPropertyName;
        }

        public string ParentPropertyName { get; }
    }
}
