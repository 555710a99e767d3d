/*
 * Shows a window of portal bulletins as hyperlinks and opens the URL of a clicked bulletin outside
 * the application. The constructor loads the bulletins once from the portal business service. The
 * XAML reaches the list by binding to this window as its ancestor, so the list is ready before the
 * window first renders.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using AxisBusinessService.Interfaces.Common;
using Microsoft.Practices.ServiceLocation;
using TALLARIO.DataLayer;

namespace Axis.WPF.Common.Dialogs
{
    /// <summary>
    /// Interaction logic for AxisPortalDialog.xaml
    /// </summary>
    public partial class AxisPortalDialog
    {
        public AxisPortalDialog()
        {
            InitializeComponent();

            var portalBusinessService = ServiceLocator.Current.GetInstance<IPortalBusinessService>();
            Bulletins = portalBusinessService.GetBulletins().ToList();
        }

        public List<Bulletin> Bulletins { get; set; }

        /// <summary>
        /// Click handler for each templated hyperlink. Its inherited DataContext is the bulletin
        /// item, and a missing sender, item or URL ends the click silently.
        /// </summary>
        private void OpenBrowser(object sender, RoutedEventArgs e)
        {
            var clickedSender = sender as Hyperlink;
            if (clickedSender == null)
                return;

            var bulletin = clickedSender
                    .DataContext as Bulletin;

            if (bulletin == null)
                return;

            if (string.IsNullOrWhiteSpace(bulletin.URL)) return;

            var sysInfo = new ProcessStartInfo(bulletin.URL);

            System.Diagnostics.Process.Start(sysInfo);
        }
    }
}
