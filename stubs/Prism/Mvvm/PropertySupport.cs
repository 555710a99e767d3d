// Stand-in for Prism's Prism.Mvvm.PropertySupport (Prism is not served by any registry).
// Written from its callers (UIModels' BaseUIModel, AutoSavedUIModel): the property name of () => Property.
using System;
using System.Linq.Expressions;
using System.Reflection;

namespace Prism.Mvvm
{
    /// <summary>
    /// Helpers for property expressions.
    /// </summary>
    public static class PropertySupport
    {
        /// <summary>
        /// Gives the name of the property an expression such as () => Name reads.
        /// </summary>
        /// <exception cref="ArgumentNullException">The expression is null.</exception>
        /// <exception cref="ArgumentException">The expression does not read a property.</exception>
        public static string ExtractPropertyName<T>(Expression<Func<T>> propertyExpression)
        {
            if (propertyExpression == null)
                throw new ArgumentNullException(nameof(propertyExpression));

            var memberExpression = propertyExpression.Body as MemberExpression;
            var property = memberExpression?.Member as PropertyInfo;
            if (property == null)
                throw new ArgumentException("The expression must read a property.", nameof(propertyExpression));

            return property.Name;
        }
    }
}
