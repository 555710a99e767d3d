// Stand-in for Telerik Reporting's Filter and FilterOperator (the library is not served here): a
// condition of an expression, an operator and a value, as the formatting rules use them.
using System.Collections.ObjectModel;

namespace Telerik.Reporting
{
    public enum FilterOperator
    {
        Equal,
        NotEqual,
        GreaterThan,
        GreaterOrEqual,
        LessThan,
        LessOrEqual,
        Like,
        NotLike,
        In,
        NotIn
    }

    /// <summary>
    /// One condition: Expression Operator Value.
    /// </summary>
    public class Filter
    {
        public Filter()
        {
        }

        public Filter(string expression, FilterOperator @operator, string value)
        {
            Expression = expression;
            Operator = @operator;
            Value = value;
        }

        public string Expression { get; set; }

        public FilterOperator Operator { get; set; }

        public string Value { get; set; }
    }

    public class FilterCollection : Collection<Filter>
    {
    }
}
