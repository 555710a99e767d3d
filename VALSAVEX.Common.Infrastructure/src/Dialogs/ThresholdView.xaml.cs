/*
 * View for editing thresholds. Its ViewModel property reads and writes the DataContext.
 */
using System.Windows.Controls;
using VALSAVEX.Common.Infrastructure.ViewModels;

namespace VALSAVEX.Common.Infrastructure.Dialogs
{
    /// <summary>
    /// Interaction logic for ThresholdView.xaml
    /// </summary>
    public partial class ThresholdView : UserControl
    {
        public ThresholdViewModel ViewModel
        {
            // Uses an as-cast, so a DataContext of any other type reads as null instead of
            // throwing.
            get { return DataContext as ThresholdViewModel; }
            set { DataContext = value; }
        }

        public ThresholdView()
        {
            InitializeComponent();
        }
    }
}
