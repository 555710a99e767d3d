// Stand-in for Telerik UI for WPF's RadWindow (the library is not served here): a content control
// that is shown in a WPF Window of its own. Owner is the control or window that owns the dialog;
// Show and ShowDialog open the hosting window, Close closes it, and OnClosed runs once it has closed.
using System;
using System.Windows;
using System.Windows.Controls;

namespace Telerik.Windows.Controls
{
    public class RadWindow : HeaderedContentControl
    {
        private Window _host;

        /// <summary>The control or window whose window owns this one.</summary>
        public ContentControl Owner { get; set; }

        /// <summary>Opens the window and returns at once.</summary>
        public void Show()
        {
            CreateHost().Show();
        }

        /// <summary>Opens the window and returns when it has closed.</summary>
        public bool? ShowDialog()
        {
            return CreateHost().ShowDialog();
        }

        /// <summary>Closes the window, if it is open.</summary>
        public void Close()
        {
            _host?.Close();
        }

        /// <summary>Runs after the window has closed.</summary>
        protected virtual void OnClosed()
        {
        }

        private Window CreateHost()
        {
            if (_host != null) throw new InvalidOperationException("The window is already open.");

            var host = new Window
            {
                Content = this,
                Title = Header as string ?? string.Empty,
                SizeToContent = SizeToContent.WidthAndHeight,
                WindowStartupLocation = WindowStartupLocation.CenterOwner
            };

            var ownerWindow = Owner as Window ?? (Owner != null ? Window.GetWindow(Owner) : null);
            if (ownerWindow != null && ownerWindow.IsLoaded)
            {
                host.Owner = ownerWindow;
            }

            host.Closed += (sender, args) =>
            {
                host.Content = null;
                _host = null;
                OnClosed();
            };

            _host = host;
            return host;
        }
    }
}
