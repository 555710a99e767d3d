/*
 * Walks up the WPF visual tree from the bound element to the nearest ancestor that has an
 * automation ID. It returns that ID joined to the converter parameter, so child controls get IDs
 * scoped to their container.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Data;
using System.Windows.Media;

namespace VALSAVEX.Common.Infrastructure.CodedUI
{
    public class FindParentWithAutomationIdConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var startElement = value as DependencyObject;
            var appendix = parameter as string;
            string prefix = null;
            
            // With no parameter the tree is not searched and the result is null.
            if (!String.IsNullOrEmpty(appendix))
            {
                var obj = startElement;
                while (obj != null)
                {
                    // The start element itself is skipped, and a null result is returned when no
                    // ancestor carries an ID.
                    obj = VisualTreeHelper.GetParent(obj);
                    if (obj == null)
                        break;

                    var automationId = obj.GetValue(AutomationProperties.AutomationIdProperty) as string;
                    if (!String.IsNullOrEmpty(automationId))
                    {
                        // For ancestor ID "OrderGrid" and parameter "Save", the result is
                        // "OrderGrid_Save".
                        prefix = automationId + "_" + appendix;
                        break;
                    }
                }
            }
            return prefix;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
