/*
 * View for the test e-mail dialog. It only loads its XAML and sets no DataContext itself.
 */
using System.Windows.Controls;

namespace VALSAVEX.Common.Infrastructure.Dialogs
{
    /// <summary>
    /// Interaction logic for TestEmailDialogView.xaml
    /// </summary>
    public partial class TestEmailDialogView : UserControl
    {
        public TestEmailDialogView()
        {
            InitializeComponent();
        }
    }
}
