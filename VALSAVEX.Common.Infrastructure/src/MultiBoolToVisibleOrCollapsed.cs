/*
 * Combines several bound values into one WPF Visibility. The MultiBoolType mode decides whether
 * all or any of the values must be true, or false, to give Visible; every other outcome gives
 * Collapsed. Conversion runs one way only.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;

namespace VALSAVEX.Common.Infrastructure
{
    public class MultiBoolToVisibleOrCollapsed : IMultiValueConverter
    {
        public MultiBoolToVisibleOrCollapsed()
     {
         // AllTrue applies when no mode is set in XAML.
         MultiBoolType=MultiBoolTypeEnum.AllTrue;
     }
        #region IMultiValueConverter Members

        public object Convert(
         object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Non-bool entries count as neither true nor false, so they block AllTrue and
            // AllFalse. An empty array gives Visible in both All modes and Collapsed in both Any
            // modes.
            switch (MultiBoolType)
            {
                case MultiBoolTypeEnum.AllTrue:
                    return (values.All(value => (value is bool) && ((bool)value)) ? Visibility.Visible : Visibility.Collapsed);
                case MultiBoolTypeEnum.AllFalse:
                    return (values.All(value => (value is bool) && !((bool)value)) ? Visibility.Visible : Visibility.Collapsed);
                case MultiBoolTypeEnum.AnyTrue:
                    return (values.Any(value => (value is bool) && ((bool)value)) ? Visibility.Visible : Visibility.Collapsed);
                case MultiBoolTypeEnum.AnyFalse:
                    return (values.Any(value => (value is bool) && !((bool)value)) ? Visibility.Visible : Visibility.Collapsed);
                default:
                    return Visibility.Collapsed;
            }
        }

        public MultiBoolTypeEnum MultiBoolType { get; set; }

        public object[] ConvertBack(
         object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
         throw new NotSupportedException("MultiBoolToVisibleOrCollapsed is a OneWay converter.");
        }

        #endregion

    }
}
