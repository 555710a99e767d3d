// Stand-in for Telerik UI for WPF's RadRoutedEventArgs (Telerik.Windows; the library is not served
// here): the arguments of the menu item's Click event.
using System.Windows;

namespace Telerik.Windows
{
    public delegate void RadRoutedEventHandler(object sender, RadRoutedEventArgs e);

    public class RadRoutedEventArgs : RoutedEventArgs
    {
        public RadRoutedEventArgs()
        {
        }

        public RadRoutedEventArgs(RoutedEvent routedEvent, object source)
            : base(routedEvent, source)
        {
        }
    }
}
