using System;
using System.Reflection;

namespace AxisBusinessService.Excel.Common
{
    /// <summary>
    /// One spreadsheet column of a row type: the property that holds the column's value.
    /// </summary>
    public class FastProperty
    {
        public PropertyInfo Property { get; private set; }

        public FastProperty(PropertyInfo property)
        {
            if (property == null)
                throw new ArgumentNullException(nameof(property));
            Property = property;
        }
    }
}
