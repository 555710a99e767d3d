/*
 * The rest of TelerikGridExtensions: the text of one operator filter of a column's field filter,
 * such as "> 5" or "contains red", which GetFieldFilters joins after the column's display name.
 */
using Telerik.Windows.Data;

namespace Axis.WPF.Common.Helpers
{
    public static partial class TelerikGridExtensions
    {
        // Converts a field filter's operator filter (Filter1 or Filter2) to a string
        private static string ToFilterString(this OperatorValueFilterDescriptorBase filter, string propertyName, string dataFormat)
        {
            // An unset filter, or one the user has not filled in, gives an empty string.
            if (filter == null || !filter.IsActive)
            {
                return "";
            }

            var operatorString = filter.Operator.GetOperatorString();
            // Operators such as "is null" or "is empty" take no value.
            if (filter.Value == null || filter.Value == OperatorValueFilterDescriptorBase.UnsetValue)
            {
                return operatorString;
            }

            return operatorString + " " + GetFilterValue(filter.Value, dataFormat);
        }
    }
}
