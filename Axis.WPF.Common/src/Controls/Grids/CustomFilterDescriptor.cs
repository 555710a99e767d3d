/*
 * A grid's keyword filter: a row passes when the text of any of its public properties contains
 * FilterValue, ignoring case. An empty keyword lets every row pass. TelerikGridExtensions lists
 * the keywords of a grid's keyword filters when it describes the grid's filters.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using Telerik.Windows.Data;

namespace Axis.WPF.Common.Controls.Grids
{
    public class CustomFilterDescriptor : FilterDescriptorBase
    {
        private string _filterValue;

        public string FilterValue
        {
            get { return _filterValue; }
            set
            {
                _filterValue = value;
                OnPropertyChanged("FilterValue");
            }
        }

        public override Expression CreateFilterExpression(Expression instance)
        {
            return Expression.Call(Expression.Constant(this), typeof(CustomFilterDescriptor).GetMethod(nameof(IsMatch)),
                Expression.Convert(instance, typeof(object)));
        }

        public bool IsMatch(object row)
        {
            if (string.IsNullOrEmpty(FilterValue))
            {
                return true;
            }

            return row != null && row.GetType().GetProperties()
                       .Where(property => property.CanRead && property.GetIndexParameters().Length == 0)
                       .Select(property => property.GetValue(row)?.ToString())
                       .Any(text => text != null && text.IndexOf(FilterValue, StringComparison.OrdinalIgnoreCase) >= 0);
        }
    }
}
