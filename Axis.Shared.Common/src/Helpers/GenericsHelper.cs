/*
 * An extension that converts an IConvertible value to T through Convert.ChangeType, handling
 * nullable targets and Guid on their own paths.
 */
using System;

namespace Axis.Shared.Common.Helpers
{
    public static class GenericsHelper
    {
        public static T ConvertTo<T>(this IConvertible obj)
        {
            Type type = typeof(T);
            var underlyingType = Nullable.GetUnderlyingType(type);

            if (underlyingType != null)
            {
                // For Nullable<U> targets null stays null, and other values convert to U, e.g. "5"
                // to int? gives 5.
                if (obj == null)
                    return default(T);
                return (T)Convert.ChangeType(obj, underlyingType);
            }
                
            if (type == typeof(Guid))
            {
                return (T) Convert.ChangeType(Guid.Parse(obj.ToString()), type);
            }

            return (T)Convert.ChangeType(obj, type);
        }
    }
}
