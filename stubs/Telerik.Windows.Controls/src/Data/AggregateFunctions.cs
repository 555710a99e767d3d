// Stand-in for Telerik UI for WPF's aggregate functions (Telerik.Windows.Data; the library is not
// served here): a total over a group of rows, built as a LINQ expression, with the count, sum and
// average functions.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Linq.Expressions;

namespace Telerik.Windows.Data
{
    /// <summary>
    /// A total over a sequence of rows.
    /// </summary>
    public abstract class AggregateFunction : DescriptorBase
    {
        /// <summary>The text shown before the result.</summary>
        public string Caption { get; set; }

        /// <summary>The result's name.</summary>
        public string FunctionName { get; set; }

        /// <summary>A composite format for the result, such as "{0:C}".</summary>
        public string ResultFormatString { get; set; }

        /// <summary>Given an expression for a sequence of rows, the expression of the total.</summary>
        public abstract Expression CreateAggregateExpression(Expression enumerableExpression);

        /// <summary>The row type of an IEnumerable&lt;T&gt; expression.</summary>
        protected static Type GetItemType(Expression enumerableExpression)
        {
            var type = enumerableExpression.Type;
            var enumerable = type.IsGenericType && type.GetGenericTypeDefinition() == typeof(IEnumerable<>)
                ? type
                : type.GetInterfaces().FirstOrDefault(i => i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>));
            if (enumerable == null) throw new ArgumentException("The expression is not a sequence.", nameof(enumerableExpression));
            return enumerable.GetGenericArguments()[0];
        }
    }

    /// <summary>An aggregate over one member of the rows.</summary>
    public abstract class EnumerableSelectorAggregateFunction : AggregateFunction
    {
        /// <summary>The member the total is taken over.</summary>
        public string SourceField { get; set; }

        /// <summary>Calls the named Enumerable method with a selector that reads SourceField as double?.</summary>
        protected Expression CreateSelectorCall(string methodName, Expression enumerableExpression)
        {
            var itemType = GetItemType(enumerableExpression);
            var item = Expression.Parameter(itemType, "item");
            var selector = Expression.Lambda(Expression.Convert(Expression.PropertyOrField(item, SourceField), typeof(double?)), item);
            var method = typeof(Enumerable).GetMethods()
                .Single(m => m.Name == methodName && m.IsGenericMethodDefinition && m.GetParameters().Length == 2
                             && m.GetParameters()[1].ParameterType == typeof(Func<,>).MakeGenericType(m.GetGenericArguments()[0], typeof(double?)))
                .MakeGenericMethod(itemType);
            return Expression.Call(method, enumerableExpression, selector);
        }
    }

    /// <summary>The number of rows.</summary>
    public class CountFunction : AggregateFunction
    {
        public override Expression CreateAggregateExpression(Expression enumerableExpression)
        {
            var itemType = GetItemType(enumerableExpression);
            return Expression.Call(typeof(Enumerable), "Count", new[] { itemType }, enumerableExpression);
        }
    }

    /// <summary>The sum of SourceField.</summary>
    public class SumFunction : EnumerableSelectorAggregateFunction
    {
        public override Expression CreateAggregateExpression(Expression enumerableExpression)
        {
            return CreateSelectorCall("Sum", enumerableExpression);
        }
    }

    /// <summary>The average of SourceField.</summary>
    public class AverageFunction : EnumerableSelectorAggregateFunction
    {
        public override Expression CreateAggregateExpression(Expression enumerableExpression)
        {
            return CreateSelectorCall("Average", enumerableExpression);
        }
    }

    public class AggregateFunctionCollection : ObservableCollection<AggregateFunction>
    {
    }
}
