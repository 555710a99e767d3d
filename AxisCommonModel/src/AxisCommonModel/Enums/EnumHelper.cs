/*
 * Reflection helpers that map enum values to and from attribute labels. GetDescription reads
 * DescriptionAttribute and GetDisplayName reads DisplayAttribute, each falling back to the member
 * name. TryParseDisplayName reverses the Display mapping.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Reflection;

namespace AxisCommonModel.Enums
{
    public static class EnumHelper
    {
        public static string GetDescription(this Enum value)
        {
            // Looks up the field by the value's name, so the value must be a defined member;
            // otherwise GetField returns null.
            var attributes = (DescriptionAttribute[])value.GetType().GetField(value.ToString()).GetCustomAttributes(typeof(DescriptionAttribute), false);
            return attributes.Length > 0 ? attributes[0].Description : value.ToString();
        }

        /// <summary>
        /// Matches Display Name exactly, case-sensitively, and ignores blank names. No match yields
        /// null, so Enum.TryParse fails and defaultValue is returned. For example, ("ADDON_FAIL",
        /// PaywareAddOnResult.None) gives Failure. Two fields with the same name make
        /// SingleOrDefault throw.
        /// </summary>
        public static TEnum TryParseDisplayName<TEnum>(string displayName, TEnum defaultValue) 
            where TEnum : struct
        {
            return Enum.TryParse(defaultValue.GetType()
                    .GetRuntimeFields()
                    .Where(field =>
                    {
                        var attribute = field.GetCustomAttribute<DisplayAttribute>();
                        return !string.IsNullOrWhiteSpace(attribute?.Name) && attribute.Name == displayName;
                    })
                    .Select(field => field.Name).SingleOrDefault(), out TEnum parsedEnum) ? parsedEnum : defaultValue;
        }

        /// <summary>
        /// For example, PaywareAddOnCommandType.AddContract gives "ADDON_NEW_CONTRACT" and None
        /// gives "None". A Display attribute with no Name gives null, not the member name.
        /// </summary>
        public static string GetDisplayName(this Enum value)
        {
            var type = value.GetType();
            var field = type.GetRuntimeField(value.ToString());
            var displayAttribute = field.GetCustomAttribute<DisplayAttribute>();
            return displayAttribute == null ? value.ToString() : displayAttribute.Name;
        }

        /// <summary>
        /// The attribute of the given type on the enum value's member, or null when it has none.
        /// </summary>
        public static TAttribute GetAttribute<TAttribute>(this Enum value) where TAttribute : Attribute
        {
            // The ?. returns null for an undefined value instead of throwing, unlike
            // GetDescription.
            return value.GetType().GetRuntimeField(value.ToString())?.GetCustomAttribute<TAttribute>();
        }
    }
}
