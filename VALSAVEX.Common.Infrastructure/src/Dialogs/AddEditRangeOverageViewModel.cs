using System;
using Prism.Mvvm;
using VALSAVEX.Common.Infrastructure.Services;

namespace VALSAVEX.Common.Infrastructure.Dialogs
{
    /// <summary>
    /// Backs AddEditRangeOverageView, the dialog that adds or edits a range overage charge.
    /// </summary>
    public class AddEditRangeOverageViewModel : BindableBase, IDialogViewModel
    {
        public event EventHandler Close;
    }
}
