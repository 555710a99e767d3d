/*
 * Maps a nullable bool to three separate checked states, one per option chosen by the converter
 * parameter, and maps a checked option back to its value.
 */
using VALSAVEX.Common.Infrastructure.Interfaces;
using System;
using System.Windows.Data;

namespace VALSAVEX.Common.Infrastructure
{
    public class TriStateBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // The cast throws for a non-null value that is not a bool. Parameter "true" matches
            // true, "false" matches false, and anything else matches null.
            var boolVal = (bool?)value;
            var param = parameter as string;
            if (param == "true")
                return boolVal == true ? true : false;
            if (param == "false")
                return boolVal == false ? true : false;
            return boolVal == null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var param = parameter as string;
            // Only a checked option writes back. Unchecking returns Binding.DoNothing, so the
            // source keeps the value set by the newly checked option.
            if (value as bool? != true)
                return Binding.DoNothing;
            if (string.IsNullOrEmpty(param))
                return null;
            if (param == "true")
                return true;
            if (param == "false")
                return false;
            return null;
        }
    }
}
