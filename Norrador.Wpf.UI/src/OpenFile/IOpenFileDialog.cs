namespace Norrador.Wpf.UI.FrameworkDialogs.OpenFile
{
    /// <summary>
    /// The settings and result of an open-file dialog shown through <see cref="IModalDialogService"/>.
    /// </summary>
    public interface IOpenFileDialog
    {
        /// <summary>Filter string, e.g. "JSON documents (.json)|*.json".</summary>
        string Filter { get; set; }

        /// <summary>Whether the dialog warns when the file does not exist.</summary>
        bool CheckFileExists { get; set; }

        /// <summary>Whether the dialog warns when the path does not exist.</summary>
        bool CheckPathExists { get; set; }

        /// <summary>Extension added when the user types none.</summary>
        string DefaultExt { get; set; }

        /// <summary>Whether several files may be chosen.</summary>
        bool Multiselect { get; set; }

        /// <summary>Folder the dialog opens in.</summary>
        string InitialDirectory { get; set; }

        /// <summary>Dialog title.</summary>
        string Title { get; set; }

        /// <summary>The chosen file's full path.</summary>
        string FileName { get; set; }
    }
}
