/*
 * Display text of a value of enum T: the Name of its [Display] attribute when it has one, else its
 * member name.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Axis.Shared.Common.Helpers
{
    public static class EnumUtilities<T> where T : struct
    {
        public static string GetDisplayValue(T value)
        {
            var field = typeof(T).GetField(value.ToString());
            if (field == null)
            {
                return value.ToString();
            }

            var attributes = (DisplayAttribute[])field.GetCustomAttributes(typeof(DisplayAttribute), false);
            return attributes.Length > 0 && attributes[0].Name != null ? attributes[0].Name : value.ToString();
        }
    }
}
