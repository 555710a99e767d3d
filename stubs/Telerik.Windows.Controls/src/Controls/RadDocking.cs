// Stand-in for Telerik UI for WPF's docking controls (the library is not served here): the docking
// control holding split containers, which hold pane groups, which hold panes; the panes factory;
// and the layout events. Panes never float here: the stand-in keeps the layout as a tree of
// WPF items controls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.Docking;

namespace Telerik.Windows.Controls
{
    public class RadDocking : ItemsControl
    {
        /// <summary>The name a pane is saved and found by in a saved layout.</summary>
        public static readonly DependencyProperty SerializationTagProperty =
            DependencyProperty.RegisterAttached("SerializationTag", typeof(string), typeof(RadDocking), new PropertyMetadata(null));

        public static string GetSerializationTag(DependencyObject element)
        {
            return (string)element.GetValue(SerializationTagProperty);
        }

        public static void SetSerializationTag(DependencyObject element, string value)
        {
            element.SetValue(SerializationTagProperty, value);
        }

        /// <summary>Raised for each element a loaded layout places.</summary>
        public event EventHandler<LayoutSerializationEventArgs> ElementLoaded;

        /// <summary>Raised when panes are closed.</summary>
        public event EventHandler<StateChangeEventArgs> Close;

        /// <summary>Every pane in the layout.</summary>
        public IEnumerable<RadPane> Panes
        {
            get { return SplitItems.OfType<RadPaneGroup>().SelectMany(group => group.Items.OfType<RadPane>()).ToList(); }
        }

        /// <summary>Every split container and pane group in the layout, outermost first.</summary>
        public IEnumerable<ISplitItem> SplitItems
        {
            get
            {
                var found = new List<ISplitItem>();
                var pending = new Queue<ItemsControl>(new ItemsControl[] { this });
                while (pending.Count > 0)
                {
                    foreach (var item in pending.Dequeue().Items.OfType<ISplitItem>())
                    {
                        found.Add(item);
                        if (item is RadSplitContainer) pending.Enqueue((RadSplitContainer)item);
                    }
                }

                return found;
            }
        }

        internal void RaiseElementLoaded(DependencyObject element)
        {
            ElementLoaded?.Invoke(this, new LayoutSerializationEventArgs(element, GetSerializationTag(element)));
        }
    }

    /// <summary>The element a loaded layout placed.</summary>
    public class LayoutSerializationEventArgs : EventArgs
    {
        public LayoutSerializationEventArgs(DependencyObject affectedElement, string affectedElementSerializationTag)
        {
            AffectedElement = affectedElement;
            AffectedElementSerializationTag = affectedElementSerializationTag;
        }

        public DependencyObject AffectedElement { get; }

        public string AffectedElementSerializationTag { get; }
    }

    /// <summary>A docked area holding pane groups.</summary>
    public class RadSplitContainer : ItemsControl, ISplitItem
    {
        public DockState InitialPosition { get; set; } = DockState.DockedLeft;

        public FrameworkElement Control
        {
            get { return this; }
        }
    }

    /// <summary>A group of panes shown as tabs.</summary>
    public class RadPaneGroup : ItemsControl, ISplitItem
    {
        public FrameworkElement Control
        {
            get { return this; }
        }

        /// <summary>Moves the pane into this group.</summary>
        public void AddItem(RadPane pane, DockPosition dockPosition)
        {
            pane.RemoveFromParent();
            Items.Add(pane);
        }
    }

    /// <summary>A pane of the docking layout.</summary>
    public class RadPane : HeaderedContentControl
    {
        public static readonly DependencyProperty IsHiddenProperty =
            DependencyProperty.Register("IsHidden", typeof(bool), typeof(RadPane), new PropertyMetadata(false));

        public bool IsHidden
        {
            get { return (bool)GetValue(IsHiddenProperty); }
            set { SetValue(IsHiddenProperty, value); }
        }

        /// <summary>True while the pane sits in a tool window.</summary>
        public bool IsFloating
        {
            get { return this.ParentOfType<ToolWindow>() != null; }
        }

        /// <summary>Takes the pane out of its pane group.</summary>
        public void RemoveFromParent()
        {
            var group = Parent as ItemsControl;
            if (group != null && group.Items.Contains(this))
            {
                group.Items.Remove(this);
            }
        }
    }

    /// <summary>
    /// Places panes in a docking layout: by default into the first pane group, which is made when
    /// there is none.
    /// </summary>
    public class DockingPanesFactory
    {
        protected virtual void AddPane(RadDocking radDocking, RadPane pane)
        {
            var group = radDocking.SplitItems.OfType<RadPaneGroup>().FirstOrDefault();
            if (group == null)
            {
                var split = new RadSplitContainer();
                group = new RadPaneGroup();
                split.Items.Add(group);
                radDocking.Items.Add(split);
            }

            group.AddItem(pane, DockPosition.Center);
        }

        protected virtual void RemovePane(RadPane pane)
        {
            pane.RemoveFromParent();
        }
    }
}
