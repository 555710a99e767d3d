/*
 * The open-file dialog behind IOpenFileService: shows the WPF open-file dialog and keeps the
 * chosen paths. IOpenFileService carries InheritedExport, so this class is its MEF export.
 */
using System.Collections.Generic;
using System.Linq;
using AxisConstantLibrary.Interfaces;
using Microsoft.Win32;

namespace Axis.WPF.Common.Helpers
{
    public class OpenFileService : IOpenFileService
    {
        public List<string> FileNames { get; private set; } = new List<string>();

        /// <summary>
        /// An empty filter shows every file.
        /// </summary>
        public bool OpenFileDailog(string filters, bool multSelect)
        {
            var dialog = new OpenFileDialog
            {
                Filter = string.IsNullOrEmpty(filters) ? "All files (*.*)|*.*" : filters,
                Multiselect = multSelect
            };

            var chosen = dialog.ShowDialog() == true;
            FileNames = chosen ? dialog.FileNames.ToList() : new List<string>();
            return chosen;
        }
    }
}
