// Stand-in for Telerik UI for WPF's element-tree extension methods (the library is not served
// here): ChildrenOfType, FindChildByType and ParentOfType walk the visual tree, and the logical
// tree where an element has no visual parent or children.
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Media3D;

namespace Telerik.Windows.Controls
{
    public static class TreeHelperExtensions
    {
        /// <summary>Every descendant of the given type, nearest first.</summary>
        public static IEnumerable<T> ChildrenOfType<T>(this DependencyObject element) where T : DependencyObject
        {
            var queue = new Queue<DependencyObject>(GetChildren(element));
            var seen = new HashSet<DependencyObject>();
            while (queue.Count > 0)
            {
                var child = queue.Dequeue();
                if (!seen.Add(child)) continue;

                var match = child as T;
                if (match != null) yield return match;

                foreach (var grandChild in GetChildren(child))
                {
                    queue.Enqueue(grandChild);
                }
            }
        }

        /// <summary>The nearest descendant of the given type, or null.</summary>
        public static T FindChildByType<T>(this DependencyObject element) where T : DependencyObject
        {
            return element.ChildrenOfType<T>().FirstOrDefault();
        }

        /// <summary>The nearest ancestor of the given type, or null.</summary>
        public static T ParentOfType<T>(this DependencyObject element) where T : DependencyObject
        {
            var parent = GetParent(element);
            while (parent != null)
            {
                var match = parent as T;
                if (match != null) return match;
                parent = GetParent(parent);
            }

            return null;
        }

        private static DependencyObject GetParent(DependencyObject element)
        {
            if (element == null) return null;

            DependencyObject parent = null;
            if (element is Visual || element is Visual3D)
            {
                parent = VisualTreeHelper.GetParent(element);
            }

            return parent ?? LogicalTreeHelper.GetParent(element);
        }

        private static IEnumerable<DependencyObject> GetChildren(DependencyObject element)
        {
            if (element == null) yield break;

            var visualCount = element is Visual || element is Visual3D ? VisualTreeHelper.GetChildrenCount(element) : 0;
            if (visualCount > 0)
            {
                for (var i = 0; i < visualCount; i++)
                {
                    yield return VisualTreeHelper.GetChild(element, i);
                }

                yield break;
            }

            foreach (var child in LogicalTreeHelper.GetChildren(element).OfType<DependencyObject>())
            {
                yield return child;
            }
        }
    }
}
