using System.Windows.Forms;
using Norrador.Wpf.UI.FrameworkDialogs.OpenFile;

namespace Norrador.Wpf.UI.FrameworkDialogs
{
    /// <summary>
    /// Shows the framework's common dialogs on behalf of a view model, so callers stay free of views.
    /// </summary>
    public interface IModalDialogService
    {
        /// <summary>
        /// Shows the open-file dialog modally over the active window, on behalf of <paramref name="ownerViewModel"/>;
        /// the chosen path is left in <see cref="IOpenFileDialog.FileName"/>.
        /// </summary>
        DialogResult ShowOpenFileDialog(object ownerViewModel, IOpenFileDialog openFileDialog);
    }
}
