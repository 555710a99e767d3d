/*
 * Builds an automation ID from the parameter and the position of values[0] in the list values[1];
 * for the third item with parameter "Row", the result is "Row_2".
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Data;

namespace VALSAVEX.Common.Infrastructure.CodedUI
{
    public class IndexToAutomationIdConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            var index = -1;
            var list = values[1] as IEnumerable<object>;
            if (list == null)
            {
                return string.Empty;
            }
          
            foreach (var item in list)
            {
                index++;
                // Matching uses reference equality. If the item is absent, the index ends at the
                // last position, and an empty list yields -1.
                if (item == values[0]) break;
            }

            return parameter + "_" + index;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
