/*
 * A property of a row type kept with its column order (see BaseExcel), so columns can be matched to
 * properties by name.
 */
using System.Reflection;

namespace Axis.Shared.Common.Helpers
{
    public class FastProperty
    {
        public FastProperty(PropertyInfo property)
        {
            Property = property;
        }

        public PropertyInfo Property { get; private set; }
    }
}
