/*
 * Shows each dialog view model in its own window over the main window (or over the dialog open
 * last) and keeps that owner disabled until the dialog closes. The window's content is the view
 * model itself; the view comes from the DataTemplate for the view model's type, found in
 * Dialogs/DialogTemplates.xaml or in the application's resources. The view model's Close event
 * closes the window, and closing runs the caller's onClose. Calls from other threads are passed to
 * the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;

namespace VALSAVEX.Common.Infrastructure.Services
{
    [Export(typeof(IDialogService))]
    [PartCreationPolicy(CreationPolicy.Shared)]
    public class DialogService : IDialogService
    {
        private static readonly Uri TemplatesUri =
            new Uri("/VALSAVEX.Common.Infrastructure;component/src/Dialogs/DialogTemplates.xaml", UriKind.Relative);

        private readonly List<Window> _openDialogs = new List<Window>();

        public void ShowModalDialog(IDialogViewModel viewModel, Action onClose)
        {
            OnUiThread(() => Show(viewModel, onClose, Application.Current.MainWindow));
        }

        public void ShowSecondModalDialog(IDialogViewModel viewModel, Action onClose)
        {
            OnUiThread(() => Show(viewModel, onClose, _openDialogs.LastOrDefault() ?? Application.Current.MainWindow));
        }

        public void ShowConfirmationDialog(string message, Action onYes, Action onNo)
        {
            var viewModel = new ConfirmationDialogViewModel { Message = message };
            ShowModalDialog(viewModel, () => (viewModel.IsConfirmed ? onYes : onNo)?.Invoke());
        }

        private void Show(IDialogViewModel viewModel, Action onClose, Window owner)
        {
            var window = new Window
            {
                Content = viewModel,
                SizeToContent = SizeToContent.WidthAndHeight,
                ResizeMode = ResizeMode.NoResize,
                ShowInTaskbar = false,
                WindowStartupLocation = owner != null ? WindowStartupLocation.CenterOwner : WindowStartupLocation.CenterScreen
            };
            window.Resources.MergedDictionaries.Add((ResourceDictionary)Application.LoadComponent(TemplatesUri));

            if (owner != null && owner.IsLoaded)
            {
                window.Owner = owner;
                owner.IsEnabled = false;
            }

            EventHandler close = (sender, args) => window.Dispatcher.Invoke(window.Close);
            viewModel.Close += close;
            window.Closed += (sender, args) =>
            {
                viewModel.Close -= close;
                _openDialogs.Remove(window);
                if (window.Owner != null)
                {
                    window.Owner.IsEnabled = true;
                }

                onClose?.Invoke();
            };

            _openDialogs.Add(window);
            window.Show();
        }

        private static void OnUiThread(Action action)
        {
            var dispatcher = Application.Current.Dispatcher;
            if (dispatcher.CheckAccess())
            {
                action();
            }
            else
            {
                dispatcher.Invoke(action);
            }
        }
    }
}
