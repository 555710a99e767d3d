/*
 * A one-column grid where the user types strings (such as serial numbers) one after another:
 * pressing Enter in the grid's active cell adds its text to StringItems. ErrorBorderThickness is
 * the width of the red border shown while no string has been entered.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Infragistics.Windows.DataPresenter;

namespace VALSAVEX.Common.Infrastructure.Controls.StringItemsGridControl
{
    public class StringInputGrid : UserControl, INotifyPropertyChanged
    {
        public static readonly DependencyProperty StringItemsProperty =
            DependencyProperty.Register("StringItems", typeof(ObservableCollection<string>), typeof(StringInputGrid),
                new PropertyMetadata(null, (d, e) => ((StringInputGrid)d).OnPropertyChanged("StringItems")));

        public StringInputGrid()
        {
            Strings = new XamDataGrid();
            Content = Strings;
            StringItems = new ObservableCollection<string>();
            PreviewKeyDown += (sender, args) =>
            {
                if (args.Key == Key.Enter && Strings.ActiveCell?.Value != null)
                {
                    AddNewCell();
                }
            };
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public ObservableCollection<string> StringItems
        {
            get { return (ObservableCollection<string>)GetValue(StringItemsProperty); }
            set { SetValue(StringItemsProperty, value); }
        }

        /// <summary>
        /// The grid the strings are typed into.
        /// </summary>
        protected XamDataGrid Strings { get; }

        public virtual int ErrorBorderThickness
        {
            get { return StringItems != null && StringItems.Any() ? 0 : 2; }
        }

        /// <summary>
        /// Adds the active cell's text to StringItems.
        /// </summary>
        protected virtual void AddNewCell()
        {
            StringItems.Add(Strings.ActiveCell.Value.ToString());
            OnPropertyChanged("StringItems");
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            if (propertyName == "StringItems")
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("ErrorBorderThickness"));
            }
        }
    }
}
