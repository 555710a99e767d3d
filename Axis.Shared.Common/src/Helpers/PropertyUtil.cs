/*
 * Reads the member name out of a lambda such as x => x.Name, giving "Name".
 */
using System;
using System.Linq.Expressions;

namespace Axis.Shared.Common.Helpers
{
    public class NameOfProperty<T>
    {
        public static string Property<TProp>(Expression<Func<T, TProp>> expression)
        {
            var memberExpression = expression.Body as MemberExpression;
            // Any other body, e.g. x => x.Name.Trim(), throws ArgumentException.
            if (memberExpression == null)
                throw new ArgumentException("'expression' should be a member expression");

            return memberExpression.Member.Name;
        }
    }

    public static class PropertyUtil<TSource>
    {
        public static string GetName<TResult>(Expression<Func<TSource, TResult>> propertyExpression)
        {
            // Here such a body throws NullReferenceException instead.
            return (propertyExpression.Body as MemberExpression).Member.Name;
        }
    }
}
