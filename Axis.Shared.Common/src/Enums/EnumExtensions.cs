/*
 * The [Description] text of an enum value, e.g. the lookup key a ThresholdKeys member stands for.
 */
using System;
using Axis.Shared.Common.Helpers;

namespace Axis.Shared.Common.Enums
{
    public static class EnumExtensions
    {
        /// <summary>
        /// The value's [Description], else its member name.
        /// </summary>
        public static string Description(this Enum value)
        {
            return value.GetEnumDescription();
        }
    }
}
