// Stand-in for Telerik UI for WPF's simple controls (the library is not served here): tab item,
// combo box, numeric up-down, time picker, masked currency input, menu and menu item, built on the
// WPF controls with the members the code and XAML use.
using System;
using System.Windows;
using System.Windows.Controls;

namespace Telerik.Windows.Controls
{
    public class RadTabItem : TabItem
    {
    }

    public class RadComboBox : ComboBox
    {
    }

    /// <summary>A number entry box.</summary>
    public class RadNumericUpDown : Control
    {
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(double?), typeof(RadNumericUpDown),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public double? Value
        {
            get { return (double?)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }
    }

    /// <summary>A time-of-day entry box.</summary>
    public class RadTimePicker : Control
    {
        /// <summary>The picked time, as a date and time.</summary>
        public static readonly DependencyProperty SelectedValueProperty =
            DependencyProperty.Register("SelectedValue", typeof(DateTime?), typeof(RadTimePicker),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public DateTime? SelectedValue
        {
            get { return (DateTime?)GetValue(SelectedValueProperty); }
            set { SetValue(SelectedValueProperty, value); }
        }
    }

    /// <summary>A currency amount entry box.</summary>
    public class RadMaskedCurrencyInput : Control
    {
        public static readonly DependencyProperty ValueProperty =
            DependencyProperty.Register("Value", typeof(decimal?), typeof(RadMaskedCurrencyInput),
                new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public decimal? Value
        {
            get { return (decimal?)GetValue(ValueProperty); }
            set { SetValue(ValueProperty, value); }
        }
    }

    public class RadMenu : Menu
    {
    }

    /// <summary>
    /// A menu item whose Click passes RadRoutedEventArgs; a checkable item has toggled IsChecked
    /// before Click is raised.
    /// </summary>
    public class RadMenuItem : MenuItem
    {
        public new event RadRoutedEventHandler Click;

        protected override void OnClick()
        {
            base.OnClick();
            Click?.Invoke(this, new RadRoutedEventArgs(MenuItem.ClickEvent, this));
        }
    }
}
