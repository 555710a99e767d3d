/*
 * The framework's dialog service, exported for the ServiceLocator: shows Windows Forms' common
 * dialogs with the settings a caller fills in, and hands their results back.
 */
using System.ComponentModel.Composition;
using System.Windows.Forms;
using Norrador.Wpf.UI.FrameworkDialogs.OpenFile;

namespace Norrador.Wpf.UI.FrameworkDialogs
{
    /// <summary>
    /// Shows the common dialogs modally over the application's active window.
    /// </summary>
    [Export(typeof(IModalDialogService))]
    public class ModalDialogService : IModalDialogService
    {
        /// <summary>
        /// Shows <see cref="OpenFileDialog"/> with the settings of <paramref name="openFileDialog"/>; on OK its
        /// <see cref="IOpenFileDialog.FileName"/> is the chosen file.
        /// </summary>
        public DialogResult ShowOpenFileDialog(object ownerViewModel, IOpenFileDialog openFileDialog)
        {
            using (var dialog = new OpenFileDialog
            {
                Filter = openFileDialog.Filter,
                CheckFileExists = openFileDialog.CheckFileExists,
                CheckPathExists = openFileDialog.CheckPathExists,
                DefaultExt = openFileDialog.DefaultExt,
                Multiselect = openFileDialog.Multiselect,
                InitialDirectory = openFileDialog.InitialDirectory,
                Title = openFileDialog.Title
            })
            {
                var result = dialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    openFileDialog.FileName = dialog.FileName;
                }

                return result;
            }
        }
    }
}
