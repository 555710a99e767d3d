/*
 * Backs a message-only information window. Assigning Request copies its message into the bound
 * Message property, and the close command raises Close so the hosting window can shut. The
 * response object is created once and never changed here, so GetResponse returns the same default
 * instance however the window was closed. Change notification is implemented directly through
 * INotifyPropertyChanged.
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
    /// RadWindowInformationDialogViewModel
    /// </summary>
    [Export(typeof(IDialogViewModel<InformationDialogRequestModel, InformationDialogResponseModel>))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class RadWindowInformationDialogViewModel : IDialogViewModel<InformationDialogRequestModel, InformationDialogResponseModel>, INotifyPropertyChanged
    {
        #region Full Properties

        /// <summary>
        /// Returned unchanged by GetResponse; nothing in this class writes to it.
        /// </summary>
        private readonly InformationDialogResponseModel _response = new InformationDialogResponseModel();
        private InformationDialogRequestModel _request;

        private string _message;
        #endregion

        #region Events

        public event EventHandler Close;

        #endregion

        #region Methods

        /// <summary>
        /// Initializes a new instance of the <see cref="RadWindowInformationDialogViewModel"/> class.
        /// </summary>
        public RadWindowInformationDialogViewModel()
        {
            // Only a close command is created here, and it has no can-execute condition.
            CloseCommand = new DelegateCommand(Cancel);
        }

        /// <summary>
        /// Closes this instance.
        /// </summary>
        private void Cancel()
        {
            // Closing writes nothing to the response; it only raises Close.
            invokeClose();
        }

        private void invokeClose()
        {
            // Close is null when nothing has subscribed, and this check avoids invoking a null
            // delegate.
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
        public InformationDialogRequestModel Request { set
            {
                _request = value;
                // The assigned request must not be null, because its Message is read at once; the
                // Message setter then notifies the view.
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
                // Notification is raised on every assignment, whether or not the text changed.
                OnPropertyChanged("Message");
            }
        }

        /// <summary>
        /// Gets the response.
        /// </summary>
        /// <returns></returns>
        public InformationDialogResponseModel GetResponse()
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
            // Wraps the name in event arguments and passes them to the overload below, which
            // raises PropertyChanged only when there are subscribers.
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
