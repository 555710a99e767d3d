/*
 * A help button that, on click, resolves HelpLinkID to a URL through the help-link business
 * service from the service locator and opens it with Process.Start. Results are cached per ID in a
 * static dictionary shared by all HelpButton instances, so the service is asked only once per ID.
 * A blank ID or a blank URL makes the click do nothing.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using AxisBusinessService.Interfaces.Common;
using Microsoft.Practices.ServiceLocation;

namespace Axis.WPF.Common.Controls
{
    /// <summary>
    ///     Interaction logic for HelpButton.xaml
    /// </summary>
    public partial class HelpButton
    {
        #region Properties

        public string HelpLinkID
        {
            get { return (string) GetValue(HelpLinkIDProperty); }
            set { SetValue(HelpLinkIDProperty, value); }
        }

        #endregion

        #region Fields

        public static readonly DependencyProperty HelpLinkIDProperty =
            DependencyProperty.Register("HelpLinkID", typeof(string), typeof(HelpButton), new UIPropertyMetadata(null));

        /// <summary>
        /// Static, so entries last for the whole process. Keys use the default case-sensitive
        /// comparer, and blank URLs are cached too, so a failed lookup is never retried.
        /// </summary>
        public static Dictionary<string, string> CachedURLs = new Dictionary<string, string>();

        #endregion

        #region Constructor

        public HelpButton()
        {
            InitializeComponent();
        }

        #endregion

        #region Methods

        private void OpenHelpLink(object sender, RoutedEventArgs e)
        {
            if (String.IsNullOrWhiteSpace(HelpLinkID))
            {
                return;
            }

            if (!CachedURLs.ContainsKey(HelpLinkID))
            {
                var helpLinkBusinessService = ServiceLocator.Current.GetInstance<IHelpLinkBusinessService>();
                var url = helpLinkBusinessService.GetHelpLinkURL(HelpLinkID);
                CachedURLs.Add(HelpLinkID, url);
            }

            var filePath = CachedURLs[HelpLinkID];
            if (string.IsNullOrWhiteSpace(filePath))
            {
                return;
            }

            // On .NET Framework, Process.Start with a string uses the shell, so the URL or path
            // opens in its default handler.
            System.Diagnostics.Process.Start(filePath);
        }

        #endregion
    }
}
