using System.Windows;

namespace VALSAVEX.Common.Infrastructure.Controls.StringItemsGridControl
{
    /// <summary>
    /// A grid that can also serve as a simple dependency property for scenarios in which a single string is
    /// relevant, but other extended features of this grid are useful (e.g. input validation via dataerrorinfo)
    /// </summary>
    public class SingleItemCapableGrid : StringInputGrid
    {
        public static readonly DependencyProperty StringItemProperty =
            DependencyProperty.Register("StringItem", typeof(string), typeof(SingleItemCapableGrid), new PropertyMetadata());

        /// <summary>
        /// For Single-Item mode
        /// </summary>
        public string StringItem
        {
            get { return (string)GetValue(StringItemProperty); }
            set
            {
                SetValue(StringItemProperty, value);
                OnPropertyChanged("StringItem");
            }
        }

        public SingleItemCapableGrid()
        {
            // Changes to StringItems also raise a notice for StringItem, so bindings to either
            // property refresh together.
            PropertyChanged += (sender, args) =>
            {
                if (args.PropertyName == "StringItems")
                    OnPropertyChanged("StringItem");
            };


        }

        protected override void AddNewCell()
        {
            // In single-item mode an edit replaces the first entry and StringItem instead of
            // adding a row, keeping both values in step.
            if (IsInSingleItemMode)
                StringItems[0] = StringItem = Strings.ActiveCell.Value.ToString();
            else
                base.AddNewCell();
        }

        public override int ErrorBorderThickness
        {
            get
            {
                // An empty StringItem gives a 2-pixel border as validation feedback; any text
                // gives none.
                if (StringItem != null)
                    return (!string.IsNullOrEmpty(StringItem)) ? 0 : 2;
                return base.ErrorBorderThickness;
            }
        }

        private bool IsInSingleItemMode
        {
            // Single-item mode holds only while StringItem has text; null or empty falls back to
            // the normal multi-row behaviour.
            get { return GetValue(StringItemProperty) != null && !string.IsNullOrEmpty(GetValue(StringItemProperty).ToString()); }
        }
    }
}
