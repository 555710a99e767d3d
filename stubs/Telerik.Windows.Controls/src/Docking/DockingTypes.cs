// Stand-in for Telerik UI for WPF's docking enums and event arguments
// (Telerik.Windows.Controls.Docking; the library is not served here).
using System;
using System.Collections.Generic;
using System.Windows;

namespace Telerik.Windows.Controls.Docking
{
    /// <summary>Where a split container is docked.</summary>
    public enum DockState
    {
        DockedLeft,
        DockedTop,
        DockedRight,
        DockedBottom,
        FloatingDockable,
        FloatingOnly
    }

    /// <summary>Where a pane goes relative to a pane group.</summary>
    public enum DockPosition
    {
        Center,
        Left,
        Top,
        Right,
        Bottom
    }

    /// <summary>An element of the docking layout: a split container or a pane group.</summary>
    public interface ISplitItem
    {
        FrameworkElement Control { get; }
    }

    /// <summary>A window holding floating panes.</summary>
    public class ToolWindow : System.Windows.Controls.ContentControl
    {
    }

    /// <summary>The panes whose state changed, e.g. that were closed.</summary>
    public class StateChangeEventArgs : EventArgs
    {
        public StateChangeEventArgs(IEnumerable<RadPane> panes)
        {
            Panes = panes;
        }

        public IEnumerable<RadPane> Panes { get; }
    }
}
