// Stand-in for Telerik UI for WPF's collection helpers in Telerik.Windows.Controls.Map (the library
// is not served here): RemoveAll empties a collection, as the gauge code calls it on its ranges.
using System.Collections.Generic;

namespace Telerik.Windows.Controls.Map
{
    public static class CollectionExtensions
    {
        /// <summary>Removes every item.</summary>
        public static void RemoveAll<T>(this ICollection<T> collection)
        {
            collection.Clear();
        }
    }
}
