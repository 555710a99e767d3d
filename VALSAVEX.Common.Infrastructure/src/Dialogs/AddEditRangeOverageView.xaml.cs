/*
 * MEF-exported view for editing range overage values; each import gets a new instance.
 */
using System.ComponentModel.Composition;
using System.Windows.Controls;

namespace VALSAVEX.Common.Infrastructure.Dialogs
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class AddEditRangeOverageView : UserControl
    {
        public AddEditRangeOverageView()
        {
            InitializeComponent();
        }

        public AddEditRangeOverageViewModel ViewModel
        {
            // This is a hard cast, so a DataContext of any other type throws InvalidCastException
            // on read.
            get { return (AddEditRangeOverageViewModel)DataContext; }
            set { DataContext = value; }
        }
    }
}
