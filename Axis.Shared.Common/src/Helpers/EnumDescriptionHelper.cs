/*
 * Display text of an enum value: its [Description] when it has one, else its member name.
 */
using System;
using System.ComponentModel;

namespace Axis.Shared.Common.Helpers
{
    public static class EnumDescriptionHelper
    {
        /// <summary>
        /// Empty for null; the number itself for a value no member has.
        /// </summary>
        public static string GetEnumDescription(this Enum value)
        {
            if (value == null)
            {
                return string.Empty;
            }

            var field = value.GetType().GetField(value.ToString());
            if (field == null)
            {
                return value.ToString();
            }

            var attributes = (DescriptionAttribute[])field.GetCustomAttributes(typeof(DescriptionAttribute), false);
            return attributes.Length > 0 ? attributes[0].Description : value.ToString();
        }
    }
}
