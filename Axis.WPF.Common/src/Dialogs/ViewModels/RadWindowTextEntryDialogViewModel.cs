/*
 * Backs a text-entry dialog. Assigning Request copies the caller's header, label, message and size
 * limits into bindable properties. The user edits TextValue. Submit writes the text and
 * IsSubmitted into one response object and raises Close. The close command only raises Close, so
 * GetResponse then reports IsSubmitted as false. MEF creates a new instance per import, so each
 * dialog gets its own response.
 */
using System;
using System.ComponentModel.Composition;
using System.Windows.Input;
using Axis.WPF.Common.Dialogs.Models;
using Axis.WPF.Common.Interfaces.Views;
using VALSAVEX.Common.Infrastructure.MVVMSupport;

using Prism.Mvvm;

namespace Axis.WPF.Common.Dialogs.ViewModels
{
    [Export]
    [Export(typeof(IDialogViewModel<TextEntryDialogRequestModel, TextEntryDialogResponseModel>))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class RadWindowTextEntryDialogViewModel : BindableBase, IDialogViewModel<TextEntryDialogRequestModel, TextEntryDialogResponseModel>
    {
        private TextEntryDialogRequestModel _request;

        /// <summary>
        /// Created once per instance and returned as is by GetResponse, so callers read whatever
        /// Submit wrote before Close fired.
        /// </summary>
        private readonly TextEntryDialogResponseModel _response = new TextEntryDialogResponseModel();

        public RadWindowTextEntryDialogViewModel()
        {
            // Submit is enabled only while CanSubmit holds, that is, while TextValue has
            // non-whitespace text.
            SubmitCommand = new DelegateCommand(Submit, () => CanSubmit);
            CloseCommand = new DelegateCommand(ExecuteClose);
        }

        private void ExecuteClose()
        {
            // Copying the delegate first keeps a concurrent unsubscribe from nulling it between
            // the check and the call.
            var handler = Close;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        public event EventHandler Close;

        public TextEntryDialogRequestModel Request
        {
            get { return _request; }
            set
            {
                // Every read below goes through Request, so assigning null throws on the first
                // property access.
                _request = value;
                // The message becomes the editable starting text, so a non-blank message makes
                // Submit available immediately.
                TextValue = Request.Message;
                TextboxLabel = Request.TextBoxLabel;
                Header = Request.Header;
                // Missing limits fall back to defaults: MaxTextLength null gives 30, MaxTextLength
                // 50 gives 50, and TextBoxWidth null gives 300.
                MaxCharacterCount = Request.MaxTextLength ?? 30;
                TextAreaWidth = Request.TextBoxWidth ?? 300;
            }
        }

        public TextEntryDialogResponseModel GetResponse()
        {
            return _response;
        }

        public ICommand CloseCommand { get; private set; }
        public ICommand SubmitCommand { get; private set; }

        public bool CanSubmit => !string.IsNullOrWhiteSpace(TextValue);

        public void Submit()
        {
            // The response is filled before ExecuteClose, so Close handlers already see the final
            // values.
            _response.IsSubmitted = true;
            _response.Message = TextValue;

            ExecuteClose();
        }

        private string textValue;
        public string TextValue { get => textValue; set { textValue = value; OnPropertyChanged(() => TextValue);  } }

        private string textboxLabel;
        public string TextboxLabel { get => textboxLabel; set { textboxLabel = value; OnPropertyChanged(() => TextboxLabel); } }

        private string header;
        public string Header { get => header; set { header = value; OnPropertyChanged(() => Header);  } }

        private int maxCharacterCount;
        public int MaxCharacterCount { get => maxCharacterCount; set { maxCharacterCount = value; OnPropertyChanged(()=> MaxCharacterCount);    } }

        /// <summary>
        /// Request never sets this value, so it stays 0 unless assigned directly.
        /// </summary>
        private int textAreaHeight;
        /// <summary>
        /// The desired heigt ofthe TextEntryControl
        /// </summary>
        public int TextAreaHeight { get => textAreaHeight; set { textAreaHeight = value; OnPropertyChanged(()=>TextAreaHeight);    } }

        private int textAreaWidth;
        /// <summary>
        /// The desired width of the TextEntryControl.
        /// </summary>
        public int TextAreaWidth { get => textAreaWidth; set { textAreaWidth = value; OnPropertyChanged(()=>TextAreaWidth);  } }
    }
}
