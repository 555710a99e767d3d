/*
 * Sends a prepared EmailRequest to an address the user types, as a test, and raises Close on
 * request. The mail service is resolved from the service locator when the view model is
 * constructed.
 */
using System;
using System.Windows.Input;
using AxisBusinessService.Interfaces.Common;
using AxisBusinessService.Model.Common;
using VALSAVEX.Common.Infrastructure.MVVMSupport;
using VALSAVEX.Common.Infrastructure.Services;
using Microsoft.Practices.ServiceLocation;

namespace VALSAVEX.Common.Infrastructure.Dialogs
{
    public class TestEmailDialogViewModel : ViewModelBase, IFocusedDialogViewModel
    {
        public event EventHandler Close;

        public ICommand TestCommand { get; private set; }

        public ICommand CloseCommand { get; private set; }

        public String TestEmailAddress { get; set; }

        private ISendMail EmailService { get; set; }

        public EmailRequest EmailRequest { get; set; }

        public TestEmailDialogViewModel()
        {
            CloseCommand = new DelegateCommand(ExecuteClose);
            // Test is enabled only when the address is not blank and a request is set. Neither
            // property raises change notifications of its own.
            TestCommand = new DelegateCommand(TestEmail, () => !String.IsNullOrWhiteSpace(TestEmailAddress) && EmailRequest != null);
            EmailService = ServiceLocator.Current.GetInstance<ISendMail>();
        }

        private void ExecuteClose()
        {
            if (Close != null)
            {
                Close.Invoke(this, EventArgs.Empty);
            }
        }

        private void TestEmail()
        {
            // Writes the test address into the request object itself, so anyone else holding that
            // request sees the new ToAddress afterwards.
            EmailRequest.ToAddress = TestEmailAddress;
            EmailService.SendEmail(EmailRequest);
        }
    }
}
