// Stand-in for Telerik UI for WPF's RadTreeView, RadTreeViewItem and TextSearch (the library is not
// served here). GetItemByPath walks the items level by level, matching each path segment against
// the item's TextSearch.TextPath property (or the item's text), and returns its container.
using System.Collections;
using System.Windows;
using System.Windows.Controls;

namespace Telerik.Windows.Controls
{
    /// <summary>
    /// Names the item property that holds an item's text.
    /// </summary>
    public static class TextSearch
    {
        public static readonly DependencyProperty TextPathProperty =
            DependencyProperty.RegisterAttached("TextPath", typeof(string), typeof(TextSearch), new PropertyMetadata(null));

        public static string GetTextPath(DependencyObject element)
        {
            return (string)element.GetValue(TextPathProperty);
        }

        public static void SetTextPath(DependencyObject element, string value)
        {
            element.SetValue(TextPathProperty, value);
        }
    }

    public class RadTreeView : TreeView
    {
        /// <summary>Separates the segments of a path.</summary>
        public string PathSeparator { get; set; } = "\\";

        /// <summary>
        /// The container of the item at the path, expanding its ancestors on the way; null when no
        /// item matches.
        /// </summary>
        public RadTreeViewItem GetItemByPath(string path)
        {
            var segments = (path ?? string.Empty).Split(new[] { PathSeparator }, System.StringSplitOptions.None);
            ItemsControl parent = this;
            RadTreeViewItem container = null;
            foreach (var segment in segments)
            {
                container = FindContainer(parent, segment);
                if (container == null) return null;
                parent = container;
            }

            return container;
        }

        private RadTreeViewItem FindContainer(ItemsControl parent, string segment)
        {
            foreach (var item in (IEnumerable)parent.Items)
            {
                if (GetItemText(item) != segment) continue;

                var container = item as RadTreeViewItem ?? parent.ItemContainerGenerator.ContainerFromItem(item) as RadTreeViewItem;
                if (container == null)
                {
                    var parentItem = parent as RadTreeViewItem;
                    if (parentItem != null) parentItem.IsExpanded = true;
                    parent.UpdateLayout();
                    container = parent.ItemContainerGenerator.ContainerFromItem(item) as RadTreeViewItem;
                }

                return container;
            }

            return null;
        }

        private string GetItemText(object item)
        {
            var textPath = TextSearch.GetTextPath(this);
            if (!string.IsNullOrEmpty(textPath) && item != null)
            {
                var property = item.GetType().GetProperty(textPath);
                if (property != null) return property.GetValue(item, null)?.ToString();
            }

            var header = (item as HeaderedItemsControl)?.Header;
            return (header ?? item)?.ToString();
        }

        protected override DependencyObject GetContainerForItemOverride()
        {
            return new RadTreeViewItem();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is RadTreeViewItem;
        }
    }

    public class RadTreeViewItem : TreeViewItem
    {
        protected override DependencyObject GetContainerForItemOverride()
        {
            return new RadTreeViewItem();
        }

        protected override bool IsItemItsOwnContainerOverride(object item)
        {
            return item is RadTreeViewItem;
        }
    }
}
