/*
 * Lets a user save, pick, delete and restore named layouts of a Telerik grid or docking control.
 * The view model comes from the service locator and is also the DataContext, so the combo box
 * lists its PersistentSettings. When UserControl is bound, PersistenceManager snapshots the
 * current layout in memory as the default, once the grid has columns or the docking panel has
 * loaded. Saving turns the layout into text for SaveCommand, and choosing an entry replays the
 * captured default or the entry's stored text between LoadingStarted and LoadingComplete.
 */
namespace Axis.WPF.Common.Controls.Grids.GroupPanelItems
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Windows;
    using System.Windows.Controls;
    using Axis.Shared.Common.Helpers;
    using Axis.WPF.Common.Interfaces.ViewModels;
    using AxisCommonModel.InventoryManagement;
    using Microsoft.Practices.ServiceLocation;
    using Telerik.Windows.Controls;
    using Telerik.Windows.Controls.GridView;
    using Telerik.Windows.Persistence;

    /// <summary>
    /// Interaction logic for PersistentSettingsChooser.xaml
    /// </summary>
    public partial class PersistentSettingsChooser : UserControl
    {
        #region Fields

        /// <summary>
        /// Target control whose layout is persisted; setting it runs StoreDefault, which either
        /// captures the default layout or loads the saved default entry.
        /// </summary>
        public static readonly DependencyProperty UserControlProperty =
            DependencyProperty.Register("UserControl", typeof(object), typeof(PersistentSettingsChooser),
                new UIPropertyMetadata(null, StoreDefault));

        /// <summary>
        /// Forwarded to the view model's PersistenceKey whenever it changes.
        /// </summary>
        public static readonly DependencyProperty PersistenceKeyProperty =
            DependencyProperty.Register("PersistenceKey", typeof(string), typeof(PersistentSettingsChooser),
                new UIPropertyMetadata(null, UpdateViewModel));

        /// <summary>
        /// Forwarded to the view model; StoreDefault also reads it at the moment UserControl is
        /// set, so it must be set first to affect that choice.
        /// </summary>
        public static readonly DependencyProperty IsDefaultLayoutStoredProperty =
            DependencyProperty.Register("IsDefaultLayoutStored", typeof(bool), typeof(PersistentSettingsChooser),
                new UIPropertyMetadata(false, UpdateDefaultLayout));

        /// <summary>
        /// Layout snapshot taken at bind time; it stays null until a capture runs, and
        /// LoadPersistentSettings rewinds it before each replay.
        /// </summary>
        private Stream DefaultConfiguration;

        #endregion

        #region Public Properties

        /// <summary>
        /// UserControl that will be saved
        /// </summary>
        public object UserControl
        {
            get { return GetValue(UserControlProperty); }
            set { SetValue(UserControlProperty, value); }
        }

        public string PersistenceKey
        {
            get { return (string)GetValue(PersistenceKeyProperty); }
            set { SetValue(PersistenceKeyProperty, value); }
        }

        /// <summary>
        /// Tells the view model to store the current layout as the "default setting"
        /// </summary>
        public bool IsDefaultLayoutStored
        {
            get { return (bool)GetValue(IsDefaultLayoutStoredProperty); }
            set { SetValue(IsDefaultLayoutStoredProperty, value); }
        }

        public PersistenceManager PersistenceManager { get; set; }

        public IPersistentSettingsViewModel ViewModel
        {
            get { return DataContext as IPersistentSettingsViewModel; }
            set { DataContext = value; }
        }

        #endregion

        public event EventHandler LoadingStarted;

        public event EventHandler LoadingComplete;

        #region Constructors and Destructors

        public PersistentSettingsChooser()
        {
            InitializeComponent();

            // In the designer no view model is resolved, so ViewModel stays null and every
            // property callback returns early.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                ViewModel = ServiceLocator.Current.GetInstance<IPersistentSettingsViewModel>();
            }

            PersistenceManager = new PersistenceManager();
        }

        private static void UpdateDefaultLayout(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var chooser = d as PersistentSettingsChooser;
            if (chooser == null || chooser.ViewModel == null)
            {
                return;
            }

            chooser.ViewModel.IsDefaultLayoutStored = (bool)e.NewValue;
        }

        #endregion

        #region Event Invokers

        protected virtual void OnLoadingStarting()
        {
            if (LoadingStarted != null)
            {
                LoadingStarted(this, EventArgs.Empty);
            }
        }

        protected virtual void OnLoadingComplete()
        {
            if (LoadingComplete != null)
            {
                LoadingComplete(this, EventArgs.Empty);
            }
        }

        #endregion

        #region Instance Methods

        #region Save Default Configuration

        private static void UpdateViewModel(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var chooser = d as PersistentSettingsChooser;
            if (chooser == null || chooser.ViewModel == null)
            {
                return;
            }

            chooser.ViewModel.PersistenceKey = e.NewValue as string;
        }

        /// <summary>
        /// Called upon binding. Need to store default configuration for controls
        /// </summary>
        /// <param name="d"></param>
        /// <param name="e"></param>
        private static void StoreDefault(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var chooser = d as PersistentSettingsChooser;
            if (chooser == null || chooser.ViewModel == null)
            {
                return;
            }

            // When the saved default is wanted, the entry whose Description equals
            // DefaultDescription is loaded instead of capturing; DefaultConfiguration is still
            // null here, so that entry's serialized text is what loads.
            if (chooser.IsDefaultLayoutStored)
            {
                var persistentSetting =
                    chooser.ViewModel.PersistentSettings
                        .FirstOrDefault(x => x.Description == chooser.ViewModel.DefaultDescription);

                if (persistentSetting != null)
                {
                    chooser.LoadPersistentSettings(persistentSetting);
                }
            }
            else if (e.NewValue is RadGridView)
            {
                // Only RadGridView and RadDocking are captured; any other control leaves
                // DefaultConfiguration null.
                StoreDefault(chooser, e.NewValue as RadGridView);
            }
            else if (e.NewValue is RadDocking)
            {
                StoreDefault(chooser, e.NewValue as RadDocking);
            }
        }

        /// <summary>
        /// Wait until import is done to store default configuration
        /// </summary>
        /// <param name="chooser"></param>
        /// <param name="gridView"></param>
        private static void StoreDefault(PersistentSettingsChooser chooser, RadGridView gridView)
        {
            // A grid that is already loaded is captured now; otherwise capture waits for
            // DataLoaded, when columns exist to be saved.
            if (gridView.IsLoaded)
            {
                chooser.StoreDefaultConfiguration(gridView);
            }
            else
            {
                gridView.DataLoaded += chooser.StoreDefaultConfiguration;
            }
        }

        private static void StoreDefault(PersistentSettingsChooser chooser, RadDocking dockPanel)
        {
            if (dockPanel.IsLoaded)
            {
                chooser.StoreDefaultConfiguration(dockPanel);
            }
            else
            {
                dockPanel.Loaded += chooser.StoreDefaultConfiguration;
            }
        }

        /// <summary>
        /// Handler for the deferred capture; it unsubscribes itself after capturing, so the default
        /// is taken once per subscription.
        /// </summary>
        public void StoreDefaultConfiguration(object sender, EventArgs eventArgs)
        {
            if (sender is RadGridView)
            {
                var gridView = sender as RadGridView;
                // A DataLoaded with no columns yet leaves the handler attached, so capture retries
                // on the next DataLoaded.
                if (gridView.Columns.Count > 0)
                {
                    StoreDefaultConfiguration(gridView);
                    gridView.DataLoaded -= StoreDefaultConfiguration;
                }
            }
            else if (sender is RadDocking)
            {
                var dockPanel = sender as RadDocking;
                StoreDefaultConfiguration(dockPanel);
                dockPanel.Loaded -= StoreDefaultConfiguration;
            }
        }

        /// <summary>
        /// Replaces DefaultConfiguration with a fresh snapshot; a null element keeps the previous
        /// one.
        /// </summary>
        public void StoreDefaultConfiguration(FrameworkElement element)
        {
            if (element == null)
            {
                return;
            }

            DefaultConfiguration = PersistenceManager.Save(element);
        }

        #endregion

        /// <summary>
        /// Save button handler: serializes UserControl, reads the stream as UTF-8 text and passes
        /// that string to SaveCommand.
        /// </summary>
        private void Save(object sender, RoutedEventArgs routedEventArgs)
        {
            // Any exception from saving or reading is caught here, and SaveCommand is then not
            // run.
            try
            {
                Stream stream = PersistenceManager.Save(this.UserControl);
                // Rewinds so ReadToEnd reads the whole snapshot regardless of where Save left the
                // position.
                stream.Position = 0;
                string PersistedLayout;

                using (TextReader reader = new StreamReader(stream, Encoding.UTF8))
                {
                    PersistedLayout = reader.ReadToEnd();
                }

                if (this.ViewModel != null)
                {
                    this.ViewModel.SaveCommand.Execute(PersistedLayout);
                }
            }
            catch (Exception)
            {

            }
        }

        private void LoadPersistentSetting(object sender, SelectionChangedEventArgs e)
        {
            // Only the first newly selected item is used; a change that only deselects, or an item
            // that is not a PersistentSettingsModel, loads nothing.
            if (e.AddedItems.Count > 0)
            {
                var setting = e.AddedItems[0] as PersistentSettingsModel;
                if (setting == null)
                {
                    return;
                }

                LoadPersistentSettings(setting);
            }
        }

        /// <summary>
        /// Uses the captured default if the entry is the default and a capture exists, else the
        /// entry's SerializedSettings; with blank text and no capture nothing loads.
        /// </summary>
        private void LoadPersistentSettings(PersistentSettingsModel newSetting)
        {
            if (this.UserControl == null)
            {
                return;
            }

            if (newSetting.Description == this.ViewModel.DefaultDescription && DefaultConfiguration != null)
            {
                DefaultConfiguration.Position = 0;
                LoadStream(DefaultConfiguration);
            }
            else if (!string.IsNullOrWhiteSpace(newSetting.SerializedSettings))
            {
                // The writer is flushed so the text reaches the stream, which is rewound before
                // loading; both are disposed after Load returns.
                using (var stream = new MemoryStream())
                using (var writer = new StreamWriter(stream))
                {
                    writer.Write(newSetting.SerializedSettings);
                    writer.Flush();
                    stream.Position = 0;

                    LoadStream(stream);
                }
            }
        }

        private void LoadStream(Stream stream)
        {
            // LoadingStarted comes before every attempt; an exception from Load is swallowed, so
            // LoadingComplete still fires.
            OnLoadingStarting();
            try
            {
                PersistenceManager.Load(this.UserControl, stream);
            }
            catch
            {
                // User may be trying to load a stream that was saved with the old layout schema
            }
            OnLoadingComplete();
        }

        private void DeleteSetting(object sender, RoutedEventArgs e)
        {
            this.PersistentComboBox.IsDropDownOpen = false;

            var button = sender as Button;
            // The X button sits inside a drop-down item with that item's PersistentSettingsModel
            // as CommandParameter, which goes to DeleteCommand.
            if (button != null && this.ViewModel.DeleteCommand != null)
            {
                this.ViewModel.DeleteCommand.Execute(button.CommandParameter);
            }
        }
        #endregion
    }
}
