/*
 * Builds a dashboard of KPI panes from every IKPIUserControl the service locator returns, keeping
 * each in AllPanes under its header text together with its RadPane and checkable menu item.
 * Setting DashboardKey to a non-null value triggers LoadPanes, which creates the panes and menu
 * items but docks none of them; a pane appears only when its menu item is checked (AddPane) or a
 * saved layout restores it. Menu checks, pane close events and layout loading all go through
 * AddPane, RemovePane and UpdateMenuItem, so each item's check state follows whether its pane is
 * shown. Visibility changes of the control are passed on to floating panes, and the print button
 * renders the docking area to a landscape print job.
 */
using Axis.Shared.Common.Helpers;
using VALSAVEX.Common.Infrastructure.Controls.Dashboards;
using Microsoft.Practices.ServiceLocation;
using Prism.Regions;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Telerik.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Docking;
using Telerik.Windows.Persistence.Services;
using System.Printing;
using System.Windows.Shapes;

namespace Norrador.Wpf.UI.Controls.Dashboards
{
    public partial class AxisDashboard : UserControl
    {
        #region Dependency Properties

        /// <summary>
        /// Any change of this property calls the static LoadPanes callback, which rebuilds all
        /// panes for the control whose value changed.
        /// </summary>
        public static readonly DependencyProperty DashboardKeyProperty =
                DependencyProperty.Register("DashboardKey", typeof(string), typeof(AxisDashboard), new UIPropertyMetadata(null, LoadPanes));

        protected static void LoadPanes(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var dashboard = d as AxisDashboard;
            if(dashboard == null) return;

            dashboard.LoadPanes();
        }

        #endregion

        #region Properties

        public string DashboardKey
        {
            get { return (string)GetValue(DashboardKeyProperty); }
            set { SetValue(DashboardKeyProperty, value); }
        }

        public Dictionary<string, Tuple<IKPIUserControl, RadPane, RadMenuItem>> AllPanes { get; set; }
        public ObservableCollection<RadMenuItem> MenuItems { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Runs once for the type before any instance exists, registering the custom property
        /// provider that RadDocking layouts are persisted through.
        /// </summary>
        static AxisDashboard()
        {
            ServiceProvider.RegisterPersistenceProvider<ICustomPropertyProvider>(typeof(RadDocking), new Behaviour.DockingCustomPropertyProvider());
        }

        public AxisDashboard()
        {
            InitializeComponent();
            IsVisibleChanged += ToggleFloatingPanes;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns null when no pane has that header, and every caller uses that to ignore unknown
        /// headers; a null header makes the dictionary lookup throw.
        /// </summary>
        public Tuple<IKPIUserControl, RadPane, RadMenuItem> LocatePane(string headerText)
        {
            Tuple<IKPIUserControl, RadPane, RadMenuItem> panePair;
            AllPanes.TryGetValue(headerText, out panePair);
            return panePair;
        }

        /// <summary>
        /// Populates the Panes
        /// </summary>
        protected virtual void LoadPanes()
        {
            // A null key leaves the existing collections untouched; any other value, even one set
            // again, discards them and rebuilds every pane.
            if(DashboardKey == null) return;

            InitializeCollections();

            // Panes are created in header-text order, which is the order of the menu; if two views
            // share a header, both get a menu item but UpdatePane keeps only the later one in
            // AllPanes.
            var panes = ServiceLocator.Current.GetAllInstances<IKPIUserControl>().OrderBy(x => x.KPIViewModel.HeaderText);
            foreach(var view in panes)
            {
                string headerText = view.KPIViewModel.HeaderText;
                var pane = CreatePane(view, headerText);
                var item = CreateMenuItem(headerText);
                MenuItems.Add(item);
                UpdatePane(headerText, pane, view, item);
            }
        }

        /// <summary>
        /// Creates fresh, empty collections, so panes and menu items from an earlier key are
        /// dropped before LoadPanes adds new ones.
        /// </summary>
        public virtual void InitializeCollections()
        {
            MenuItems = new ObservableCollection<RadMenuItem>();
            AllPanes = new Dictionary<string, Tuple<IKPIUserControl, RadPane, RadMenuItem>>();
        }

        protected RadPane CreatePane(IKPIUserControl view, string headerText)
        {
            // The Tag names the group that CustomDockingPanesFactory searches for when it places a
            // pane; here it is always Left.
            var pane = new RadPane
            {
                Content = view,
                Header = headerText,
                Tag = "Left"
            };

            // The serialization tag is the header text, which lets a saved layout be matched back
            // to the pane with that header.
            RadDocking.SetSerializationTag(pane, headerText);

            return pane;
        }

        protected RadMenuItem CreateMenuItem(string headerText)
        {
            // StaysOpenOnClick keeps the menu open so several panes can be toggled in one visit.
            var menuItem = new RadMenuItem
            {
                Header = headerText,
                IsCheckable = true,
                StaysOpenOnClick = true
            };

            menuItem.Click += MenuItemClicked;

            return menuItem;
        }

        private void MenuItemClicked(object sender, RadRoutedEventArgs e)
        {
            var menuItem = sender as RadMenuItem;
            if(menuItem == null) return;

            var headerText = menuItem.Header.ToString();

            // A checked item shows its pane and an unchecked one removes it.
            if(menuItem.IsChecked)
            {
                AddPane(headerText);
            }
            else
            {
                RemovePane(headerText);
            }
        }

        private void PanelClosed(object sender, StateChangeEventArgs e)
        {
            // Each closed pane is detached and its menu item unchecked, but it stays in AllPanes
            // so the menu can show it again.
            foreach(RadPane radPane in e.Panes)
            {
                var headerText = radPane.Header.ToString();
                RemovePane(headerText);
            }
        }

        private void UpdateMenuItem(string headerText, bool isChecked)
        {
            // Items are matched by header string; when none matches, the call does nothing.
            var menuItem = PaneMenu.Items.OfType<RadMenuItem>().FirstOrDefault(item => item.Header.ToString() == headerText);
            if(menuItem == null) return;

            menuItem.IsChecked = isChecked;
        }

        private void RemovePane(string headerText)
        {
            var panePair = LocatePane(headerText);
            if(panePair == null) return;

            var pane = panePair.Item2;
            // Only detaches the pane from the layout; the pane, its view and its dictionary entry
            // are kept for a later AddPane.
            pane.RemoveFromParent();

            UpdateMenuItem(headerText, false);
        }

        public void AddPane(string headerText)
        {
            var panePair = LocatePane(headerText);
            if(panePair == null) return;

            var view = panePair.Item1;
            var pane = panePair.Item2;
            // IsHidden is cleared and Content reassigned so the pane shows its view even if either
            // was changed while it was off-screen.
            pane.IsHidden = false;

            pane.Content = view;

            // Data is refreshed every time the pane is shown, and skipped when the view has no
            // view model.
            if(view.KPIViewModel != null)
                view.KPIViewModel.RefreshData();

            //Add Pane to Left Column
            LeftPaneGroup.AddItem(pane, DockPosition.Right);

            UpdateMenuItem(headerText, true);
        }

        /// <summary>
        /// Called for each element a layout load restores. A visible pane whose Content is null
        /// gets its view attached and replaces the stored pane in AllPanes, so later adds and
        /// removes act on the restored instance; hidden panes are left as they are.
        /// </summary>
        private void PaneLoaded(object sender, LayoutSerializationEventArgs e)
        {
            var pane = e.AffectedElement as RadPane;
            if(pane == null) return;

            var headerText = pane.Header.ToString();
            if(!pane.IsHidden)
            {
                if(pane.Content == null)
                {
                    var panePair = LocatePane(headerText);
                    if(panePair != null)
                    {
                        var view = panePair.Item1;
                        if(view.KPIViewModel != null)
                            view.KPIViewModel.RefreshData();

                        pane.Content = view;
                        UpdatePane(headerText, pane, view, panePair.Item3);
                    }
                }
            }

            // Runs for every pane, hidden or not, so after OnLoadingLayout has unchecked all
            // items, only panes the layout shows end up checked.
            UpdateMenuItem(headerText, !pane.IsHidden);
        }

        protected void UpdatePane(string headerText, RadPane pane, IKPIUserControl userControl, RadMenuItem menuItem)
        {
            // Removing first makes this an add-or-replace, since Dictionary.Add alone throws on a
            // repeated header.
            if(AllPanes.ContainsKey(headerText))
            {
                AllPanes.Remove(headerText);
            }

            AllPanes.Add(headerText, new Tuple<IKPIUserControl, RadPane, RadMenuItem>(userControl, pane, menuItem));
        }

        private void ToggleFloatingPanes(object sender, DependencyPropertyChangedEventArgs e)
        {
            // e.NewValue is the control's new IsVisible value.
            var visibility = (bool)e.NewValue ? Visibility.Visible : Visibility.Collapsed;
            // Only floating panes are touched: their ToolWindow ancestor gets the dashboard's
            // visibility, and a pane without one is skipped.
            foreach(var pane in Docking.Panes.Where(pane => pane.IsFloating))
            {
                //Update the visibility of the Floating Panes
                var toolWindow = pane.ParentOfType<ToolWindow>();
                if(toolWindow != null)
                {
                    toolWindow.Visibility = visibility;
                }
            }
        }

        /// <summary>
        /// Raised when the settings chooser starts loading a layout; every item is unchecked first
        /// so PaneLoaded can check just the panes the layout restores.
        /// </summary>
        private void OnLoadingLayout(object sender, EventArgs e)
        {
            foreach(var pair in AllPanes)
            {
                UpdateMenuItem(pair.Key, false);
            }
        }

        /// <summary>
        /// Prints the docking area in landscape to a fixed print queue; any exception is shown in
        /// an error message box instead of propagating.
        /// </summary>
        private void PrintButton_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // Create the print dialog object and set options
                PrintDialog pDialog = new PrintDialog
                {

                    PrintQueue = new PrintQueue(new PrintServer(),
                    "Microsoft Print to PDF"),
                    PrintTicket =
                {
                    PageOrientation = PageOrientation.Landscape
                }
                };

                // ShowDialog returns a nullable bool, so a cancelled or null result both end here
                // without printing.
                var dialogResult = pDialog.ShowDialog();
                if(dialogResult != true) return;

                // The docking area is painted through a VisualBrush onto a new Rectangle, so the
                // live layout is neither moved nor resized for printing.
                VisualBrush sourceBrush = new VisualBrush(Docking);
                // For example, a printable area of 1000 by 700 gives a rectangle 1000 wide and 700
                // high.
                Rectangle r = new Rectangle
                {
                    Fill = sourceBrush,
                    Width = pDialog.PrintableAreaWidth,
                    Height = pDialog.PrintableAreaHeight
                };

                // Measure and arrange the surface
                //VERY IMPORTANT
                r.Measure(new Size(Double.PositiveInfinity, Double.PositiveInfinity));
                // Measuring with infinite space yields the rectangle's fixed Width and Height as
                // its desired size; Arrange places it at (0, 48) with 100 added to its height, so
                // 1000 by 700 becomes 1000 by 800.
                r.Arrange(new Rect(new Point(0, 48), new System.Windows.Vector(r.DesiredSize.Width, r.DesiredSize.Height + 100)));
                r.UpdateLayout();

                pDialog.PrintVisual(r, $"Axis Dashboard Print");
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, "Print Screen", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }
        #endregion
    }
}
