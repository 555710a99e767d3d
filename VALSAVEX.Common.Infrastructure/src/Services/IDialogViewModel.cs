using System;

namespace VALSAVEX.Common.Infrastructure.Services
{
    /// <summary>
    /// A view model that IDialogService shows in a dialog; raising Close closes the dialog.
    /// </summary>
    public interface IDialogViewModel
    {
        event EventHandler Close;
    }

    /// <summary>
    /// A dialog view model whose view moves the keyboard focus into itself once shown.
    /// </summary>
    public interface IFocusedDialogViewModel : IDialogViewModel
    {
    }
}
