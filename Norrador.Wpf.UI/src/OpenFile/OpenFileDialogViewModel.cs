/*
 * The open-file dialog's settings and result, exported for the ServiceLocator: a new one for each
 * caller, filled in and handed to IModalDialogService.ShowOpenFileDialog.
 */
using System.ComponentModel.Composition;

namespace Norrador.Wpf.UI.FrameworkDialogs.OpenFile
{
    /// <summary>
    /// The settings of one open-file dialog and the file chosen in it.
    /// </summary>
    [Export(typeof(IOpenFileDialog))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class OpenFileDialogViewModel : IOpenFileDialog
    {
        public string Filter { get; set; }

        public bool CheckFileExists { get; set; }

        public bool CheckPathExists { get; set; }

        public string DefaultExt { get; set; }

        public bool Multiselect { get; set; }

        public string InitialDirectory { get; set; }

        public string Title { get; set; }

        public string FileName { get; set; }
    }
}
