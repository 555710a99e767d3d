/*
 * Gives the name of a property of T from a lambda, e.g. PropertyHelper<Model>.GetPropertyName(m => m.Cost)
 * gives "Cost", so property-changed and column checks need no string literals.
 */
using System;
using System.Linq.Expressions;

namespace Axis.Shared.Common.Helpers
{
    public static class PropertyHelper<T>
    {
        public static string GetPropertyName<TProperty>(Expression<Func<T, TProperty>> propertyExpression)
        {
            return propertyExpression.GetPropertyName();
        }
    }
}
