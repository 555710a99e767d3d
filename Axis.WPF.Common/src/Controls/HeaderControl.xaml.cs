/*
 * A user control with two string dependency properties, HelpLinkID and HeaderText, both defaulting
 * to null, so XAML can set or bind them. The CLR wrappers only call GetValue and SetValue, so
 * values from bindings and styles are what callers read back.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Axis.WPF.Common.Controls
{
    /// <summary>
    /// Interaction logic for HeaderControl.xaml
    /// </summary>
    public partial class HeaderControl : UserControl
    {
        /// <summary>
        /// These are registered as dependency properties rather than plain fields so bindings can
        /// target them. The null default means an unset property has no text.
        /// </summary>
        public static readonly DependencyProperty HelpLinkIDProperty = DependencyProperty.Register("HelpLinkID", typeof(string), typeof(HeaderControl), new UIPropertyMetadata(null));
        public static readonly DependencyProperty HeaderTextProperty = DependencyProperty.Register("HeaderText", typeof(string), typeof(HeaderControl), new UIPropertyMetadata(null));
        public static Dictionary<string, string> CachedURLs = new Dictionary<string, string>();

        public string HelpLinkID
        {
            get { return (string)GetValue(HelpLinkIDProperty); }
            set { SetValue(HelpLinkIDProperty, value); }
        }

        public string HeaderText
        {
            get { return (string)GetValue(HeaderTextProperty); }
            set { SetValue(HeaderTextProperty, value); }
        }

        public HeaderControl()
        {
            // InitializeComponent loads the control's XAML, so named elements exist only after it
            // runs.
            InitializeComponent();
        }
    }
}
