/*
 * Pairs a dialog view with its view model, both typed by request and response. A caller sets
 * Owner, then either calls Show with a callback that receives the response on close, or
 * ShowDialog, which returns the response directly. The view model holds the request and exposes
 * close and submit commands and GetResponse.
 */
using System;
using System.Windows.Controls;
using System.Windows.Input;

namespace Axis.WPF.Common.Interfaces.Views
{
    /// <summary>
    /// Defines a view that will be used as a dialog
    /// </summary>
    /// <typeparam name="TRequest">The type of data that the view must accept</typeparam>
    /// <typeparam name="TResponse">The type of response that the view will generate</typeparam>
    public interface IDialogView<TRequest, TResponse>
    {
        /// <summary>
        /// The control or window that will be the owner of this dialog
        /// </summary>
        ContentControl Owner { get; set; }

        /// <summary>
        /// The viewmodel associated with this view
        /// </summary>
        IDialogViewModel<TRequest, TResponse> ViewModel { get; }

        /// <summary>
        /// Show the dialog, asynchronously
        /// </summary>
        /// <param name="request">The data required by this view</param>
        /// <param name="onClose">Callback to execute when dialog closes</param>
        void Show(TRequest request, Action<TResponse> onClose);

        /// <summary>
        /// Show the dialog, synchronously.
        /// <para>
        /// This is useful for implementations that require synchronous code
        /// </para>
        /// </summary>
        /// <param name="request">The data required by this view</param>
        /// <returns>A response for the request</returns>
        TResponse ShowDialog(TRequest request);
    }

    /// <summary>
    /// Defines a viewmodel that will be used for dialogs
    /// </summary>
    /// <typeparam name="TRequest">The type of data that the viewmodel is editing/displaying</typeparam>
    /// <typeparam name="TResponse">The type of response that the viewmodel will generate</typeparam>
    public interface IDialogViewModel<TRequest, TResponse>
    {
        /// <summary>
        /// The TRequest the dialog is editing or showing.
        /// </summary>
        TRequest Request
        {
            get;
            set;
        }

        ICommand CloseCommand { get; }

        /// <summary>
        /// Kept separate from CloseCommand; what each does to the response is left to
        /// implementations.
        /// </summary>
        ICommand SubmitCommand { get; }

        /// <summary>
        /// Produces the TResponse the dialog hands back.
        /// </summary>
        TResponse GetResponse();
    }

}
