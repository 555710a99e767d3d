/*
 * Backs a yes/no confirmation window. The caller assigns Request, whose message is copied into the
 * bound Message property, and the user's choice is recorded in a single response object. Submit
 * sets IsSubmitted to true and the close command sets it to false; both then raise Close so the
 * hosting window can shut and read GetResponse. Change notification is implemented here directly
 * through INotifyPropertyChanged rather than through a base class.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Windows.Input;
using Axis.WPF.Common.Dialogs.Models;
using Axis.WPF.Common.Interfaces.Views;
using VALSAVEX.Common.Infrastructure.MVVMSupport;

namespace Axis.WPF.Common.Dialogs.ViewModels
{

    /// <summary>
    /// RadWindowConfirmationDialogViewModel
    /// </summary>
    [Export(typeof(IDialogViewModel<ConfirmationDialogRequestModel, ConfirmationDialogResponseModel>))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class RadWindowConfirmationDialogViewModel : IDialogViewModel<ConfirmationDialogRequestModel, ConfirmationDialogResponseModel>, INotifyPropertyChanged
    {
        #region Full Properties

        /// <summary>
        /// Created once and returned by every GetResponse call; the only field this class writes is
        /// IsSubmitted.
        /// </summary>
        private readonly ConfirmationDialogResponseModel _response =
            new ConfirmationDialogResponseModel();

        private ConfirmationDialogRequestModel _request;
        private string _message;

        #endregion

        #region Events

        public event EventHandler Close;

        #endregion

        #region Methods

        /// <summary>
        /// Initializes a new instance of the <see cref="RadWindowConfirmationDialogViewModel"/> class.
        /// </summary>
        public RadWindowConfirmationDialogViewModel()
        {
            // Neither command has a can-execute condition, so both stay enabled.
            CloseCommand = new DelegateCommand(Cancel);
            SubmitCommand = new DelegateCommand(Submit);
        }

        /// <summary>
        /// Submits this instance.
        /// </summary>
        private void Submit()
        {
            _response.IsSubmitted = true;
            // The response is set before Close is raised, so a handler that reads GetResponse sees
            // the choice.
            invokeClose();
        }

        /// <summary>
        /// Closes this instance.
        /// </summary>
        private void Cancel()
        {
            _response.IsSubmitted = false;
            invokeClose();
        }

        private void invokeClose()
        {
            // Close is null when nothing has subscribed, and this check keeps closing from
            // invoking a null delegate.
            if (Close != null)
            {
                Close(this, EventArgs.Empty);
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the request.
        /// </summary>
        /// <value>
        /// The request.
        /// </value>
        public ConfirmationDialogRequestModel Request { set
            {
                _request = value;
                // The assigned request must not be null, because its Message is read at once; the
                // assignment also raises the Message change so the view shows the new text.
                Message = _request.Message;
            }
            get
            {
                return _request;
            }
        }

        /// <summary>
        /// Gets the close command.
        /// </summary>
        /// <value>
        /// The close command.
        /// </value>
        public ICommand CloseCommand{ get; private set; }

        /// <summary>
        /// Gets the submit command.
        /// </summary>
        /// <value>
        /// The submit command.
        /// </value>
        public ICommand SubmitCommand { get; private set; }

        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        /// <value>
        /// The message.
        /// </value>
        public string Message
        {
            get { return _message; }
            set
            {
                _message = value;
                // Raised on every assignment, even when the text is unchanged.
                OnPropertyChanged("Message");
            }
        }

        /// <summary>
        /// Gets the response.
        /// </summary>
        /// <returns></returns>
        public ConfirmationDialogResponseModel GetResponse()
        {
            return _response;
        }
        #endregion

        #region Property Change

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Notifes the user that a property has changed.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        protected void OnPropertyChanged(string propertyName)
        {
            // The string overload only wraps the name; the overload below raises PropertyChanged,
            // and only when something is subscribed.
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Notifies the user that a property has changed.
        /// </summary>
        /// <param name="e">The <see cref="PropertyChangedEventArgs" /> instance containing the event data.</param>
        protected void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, e);
            }
        }
        #endregion
    }
}
