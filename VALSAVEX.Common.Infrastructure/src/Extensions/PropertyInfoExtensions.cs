using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace VALSAVEX.Common.Infrastructure.Extensions
{
    /// <summary>
    /// What a property's Display attribute says of it, read as the Excel export reads it.
    /// </summary>
    public static class PropertyInfoExtensions
    {
        /// <summary>
        /// The Display name, else the property name.
        /// </summary>
        public static string GetDisplayName(this PropertyInfo property)
        {
            return property.GetCustomAttribute<DisplayAttribute>()?.GetName() ?? property.Name;
        }

        /// <summary>
        /// False only when the Display attribute sets AutoGenerateField to false.
        /// </summary>
        public static bool IsAutoGenerate(this PropertyInfo property)
        {
            return property.GetCustomAttribute<DisplayAttribute>()?.GetAutoGenerateField() ?? true;
        }
    }
}
