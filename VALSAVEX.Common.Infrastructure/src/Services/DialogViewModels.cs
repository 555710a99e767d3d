/*
 * The dialogs every screen shows through IDialogService: the blocking "please wait" message, the
 * error message, a plain information message and the yes/no confirmation. Each raises Close from
 * its close command (the confirmation from its yes and no commands).
 */
using System;
using System.Windows.Input;
using Prism.Mvvm;
using VALSAVEX.Common.Infrastructure.MVVMSupport;

namespace VALSAVEX.Common.Infrastructure.Services
{
    public abstract class MessageDialogViewModel : BindableBase, IDialogViewModel
    {
        private string _message;

        protected MessageDialogViewModel()
        {
            CloseCommand = new DelegateCommand(RaiseClose);
        }

        public event EventHandler Close;

        public string Message
        {
            get { return _message; }
            set { SetProperty(ref _message, value); }
        }

        public ICommand CloseCommand { get; }

        protected void RaiseClose()
        {
            Close?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Shown while work runs; closed by the code that started the work.
    /// </summary>
    public class BlockingDialogViewModel : MessageDialogViewModel
    {
        private bool _isProgressVisible;

        public bool IsProgressVisible
        {
            get { return _isProgressVisible; }
            set { SetProperty(ref _isProgressVisible, value); }
        }
    }

    public class ErrorDialogViewModel : MessageDialogViewModel
    {
        private bool _isCloseVisible;

        /// <summary>
        /// Whether the user may dismiss the message.
        /// </summary>
        public bool IsCloseVisible
        {
            get { return _isCloseVisible; }
            set { SetProperty(ref _isCloseVisible, value); }
        }
    }

    public class InfoDialogViewModel : MessageDialogViewModel
    {
    }

    public class ConfirmationDialogViewModel : MessageDialogViewModel
    {
        public ConfirmationDialogViewModel()
        {
            YesCommand = new DelegateCommand(() => { IsConfirmed = true; RaiseClose(); });
        }

        public ICommand YesCommand { get; }

        /// <summary>
        /// True once the user answered yes; closing any other way means no.
        /// </summary>
        public bool IsConfirmed { get; private set; }
    }
}
