/*
 * View-model contract behind PersistentSettingsChooser: it holds the named layouts, runs save and
 * delete with their parameters, and receives the key and default flag.
 */
namespace Axis.WPF.Common.Interfaces.ViewModels
{
    using System.Collections.ObjectModel;
    using System.Windows.Input;
    using AxisCommonModel.InventoryManagement;

    /// <summary>
    /// Interface providing capabilities for saving/persisting views
    /// </summary>
    public interface IPersistentSettingsViewModel
    {
        #region Public Properties

        /// <summary>
        /// Entries whose Description equals this are treated by the chooser as the default layout.
        /// </summary>
        string DefaultDescription { get; }

        string PersistenceKey { get; set; }

        string SelectedDescription { get; }

        ICommand SaveCommand { get; }

        ICommand DeleteCommand { get; }

        ObservableCollection<PersistentSettingsModel> PersistentSettings { get; }

        /// <summary>
        /// Tells the viewmodel whether or not to store the current layout as the "default setting"
        /// </summary>
        bool IsDefaultLayoutStored { get; set; }

        #endregion
    }
}
