/*
 * Manages the files attached to one firearm transaction record: it lists them, opens them, deletes
 * them and adds new ones. Assigning Request loads the list. Add copies the picked files into the
 * record's attachment folder, rejects executables by extension and registers new names with the
 * business service. Delete removes a file through the service. Both Add and Delete reload Data
 * afterwards. GetResponse reads the stored attachment entities again, so the caller gets the
 * current list together with IsSubmitted.
 */
namespace Axis.WPF.Common.Dialogs.ViewModels
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;
    using System.Text;
    using System.Windows.Input;
    using AxisBusinessService.Interfaces.FirearmServices;
    using AxisBusinessService.Model.Firearms;
    using VALSAVEX.Common.Infrastructure.MVVMSupport;
    using Prism.Mvvm;
    using Shared.Common.Helpers;
    using System.ComponentModel.Composition;
    using System.IO;
    using System.Diagnostics;
    using System.Windows;
    using AxisConstantLibrary.Interfaces;
    using WPF.Common.Dialogs.Models;
    using WPF.Common.Interfaces.Views;

    [Export(typeof(IDialogViewModel<E4473AttachmentDialogRequestModel, E4473AttachmentDialogResponseModel>))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class E4473AttachmentDialogViewModel :
        BindableBase,
        IDialogViewModel<E4473AttachmentDialogRequestModel, E4473AttachmentDialogResponseModel>,
        IDataErrorInfo
    {
        #region Fields

        private readonly IE4473AttachmentBusinessService _businessService;
        private E4473AttachmentModel _selectedAttachment;
        private E4473AttachmentDialogRequestModel _request;
        private readonly IOpenFileService _fileService;
        /// <summary>
        /// The extension is matched exactly after FileInfo.Extension is upper-cased, so entries
        /// must stay upper-case with a leading dot. Only the final extension is checked: "tool.exe"
        /// gives ".EXE" and is rejected, "notes.exe.txt" gives ".TXT", and a name with no extension
        /// gives "".
        /// </summary>
        private readonly string[] _executableExtensions = {
            ".ACTION",
            ".APK",
            ".APP",
            ".BAT",
            ".BIN",
            ".CMD",
            ".COM",
            ".COMMAND",
            ".CPL",
            ".CSH",
            ".EXE",
            ".GADGET",
            ".INF",
            ".INS",
            ".INX",
            ".IPA",
            ".ISO",
            ".ISU",
            ".JOB",
            ".JSE",
            ".KSH",
            ".LNK",
            ".MSC",
            ".MSI",
            ".MSP",
            ".MST",
            ".OSX",
            ".OUT",
            ".PAF",
            ".PIF",
            ".PRG",
            ".PS1",
            ".REG",
            ".RGS",
            ".RUN",
            ".SCT",
            ".SHB",
            ".SHS",
            ".U3P",
            ".VB",
            ".VBE",
            ".VBS",
            ".VBSCRIPT",
            ".WORKFLOW",
            ".WS",
            ".WSF"
        };

        #endregion

        #region Constructors and Destructors

        [ImportingConstructor]
        public E4473AttachmentDialogViewModel(IOpenFileService fileService,
            IE4473AttachmentBusinessService businessService)
        {
            _fileService = fileService;
            _businessService = businessService;
            // CanDelete always returns true, so Delete is available for every row it receives as
            // the parameter.
            DeleteCommand = new DelegateCommand<E4473AttachmentModel>(Delete, CanDelete);
            ViewCommand = new DelegateCommand<E4473AttachmentModel>(OnViewCommand, CanView);

            SubmitCommand = new DelegateCommand(Submit, () => CanSubmit);
            AddCommand = new DelegateCommand(Add);
            CloseCommand = new DelegateCommand(Cancel);
        }
        #endregion

        #region Public Events

        public event EventHandler Close;

        #endregion

        #region Public Properties

        public ICommand AddCommand { get; }

        public ICommand CloseCommand { get; }

        public ICommand SubmitCommand { get; }

        private ObservableCollection<E4473AttachmentModel> _data;

        public ICommand DeleteCommand { get; }

        public ICommand ViewCommand { get; }

        public ObservableCollection<E4473AttachmentModel> Data { get { return _data; } set { SetProperty(ref _data, value); } }

        public E4473AttachmentDialogRequestModel Request
        {
            get
            {
                return _request;
            }

            set
            {
                SetProperty(ref _request, value);
                // The load runs inside the setter, so CompanyStoreSettings and E4473Id must be set
                // on the request before it is assigned.
                LoadData();
            }
        }
        #endregion

        #region Explicit Interface Methods

        public E4473AttachmentDialogResponseModel GetResponse()
        {
            // The entities are queried on every call. The caller therefore sees every add and
            // delete made in the dialog, whether the user pressed Submit or Close.
            _response.E4473AttachmentList = _businessService.GetE4473AttachmentEntities(Request.E4473Id);
            return Response();
        }

        public E4473AttachmentDialogResponseModel Response()
        {
            return _response;
        }
        #endregion
        #region Methods

        private static bool CanView(E4473AttachmentModel selectedRecord)
        {
            // A null selection or a missing file disables View.
            return selectedRecord != null && selectedRecord.IsFileExist;
        }

        private static void OnViewCommand(E4473AttachmentModel selectedRecord)
        {
            // The path opens in its associated program. Failures are shown in a message box
            // instead of being thrown.
            try

            { Process.Start(selectedRecord.AttachmentPath); }

            catch (Exception excp)

            { MessageBox.Show(excp.Message); }
        }

        public bool CanDelete(E4473AttachmentModel selectedRecord)
        {
            return true;
        }
        private void Delete(E4473AttachmentModel selectedRecord)
        {
            // Only a Yes answer removes the attachment and reloads the list. No leaves everything
            // unchanged.
            if (MessageBox.Show($"Are you sure you want to delete {selectedRecord.AttachmentFileName}?", "Axis",
                MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                _businessService.RemoveE4473Attachment(selectedRecord);
                GetData();
            }
        }
        private readonly E4473AttachmentDialogResponseModel _response = new E4473AttachmentDialogResponseModel();

        private void Cancel()
        {
            _response.IsSubmitted = false;
            ExecuteClose();
        }

        private void Submit()
        {

            _response.IsSubmitted = true;
            ExecuteClose();
        }

        private bool CanSubmit
        {
            get { return true; }
        }
        
        private void Add()
        {
            // Nothing happens unless the dialog call returns true. The chosen paths are then read
            // from FileNames.
            if (_fileService.OpenFileDailog("", true))
            {
                var baseFolderPath =
                    _businessService.GetBasePathForE4473AttachmentWithId(Request.CompanyStoreSettings, Request.E4473Id);

                // New models use this general attachment base path, together with the bare file
                // name, to locate their copy.
                var baseE4473Path = _businessService.GetBasePathForE4473Attachment(Request.CompanyStoreSettings);
                // Rejected names are collected here and reported in one message after the loop,
                // not once per file.
                var badFiles = new StringBuilder(); 
                foreach (var fileName in _fileService.FileNames)
                {
                    // Only the name with its extension is stored and compared. For example,
                    // "C:\Scans\bill.pdf" becomes "bill.pdf".
                    var justFileName = GetJustFileName(fileName);
                    var fileExtension = new FileInfo(fileName).Extension.ToUpper();
                    if (_executableExtensions.Contains(fileExtension))
                    {
                        badFiles.AppendLine(justFileName);
                        continue;
                    }
                    var newFile = new E4473AttachmentModel
                    {
                        E4473Id = Request.E4473Id,
                        AttachmentFileName = justFileName,
                        BasePath = baseE4473Path
                    };
                    // IsFileExist on the new model decides between the overwrite branch and a
                    // plain copy.
                    if (newFile.IsFileExist)
                    {
                        // The comparison with listed attachments ignores case under the current
                        // culture, so "Receipt.PDF" matches "receipt.pdf".
                        var alreadyExists = Data.Any(x => string.Equals(x.AttachmentFileName, justFileName, StringComparison.CurrentCultureIgnoreCase));
                        // If the name is not in the list, the file on disk is overwritten without
                        // asking. If it is listed, the user is asked first, and No leaves both the
                        // file and the record alone.
                        if (!alreadyExists || MessageBox.Show($"File {justFileName} already exists. Overwrite?", "Axis",
                                MessageBoxButton.YesNo) == MessageBoxResult.Yes)
                        {
                            // The old file is deleted first because File.Copy without the
                            // overwrite flag throws when the destination exists.
                            File.Delete(newFile.AttachmentPath);
                            File.Copy(fileName, newFile.AttachmentPath);
                            // An overwritten attachment that is already listed keeps its existing
                            // record. Only files not yet in the list are registered.
                            if (!alreadyExists)
                            {
                                _businessService.AddUpdateE4473Attachment(newFile);
                            }
                        }
                        continue;
                    }
                    // There is no file at the destination, so the file is copied and then
                    // registered.
                    File.Copy(fileName, newFile.AttachmentPath);
                    _businessService.AddUpdateE4473Attachment(newFile);
                }
                if (badFiles.Length > 0)
                {
                    MessageBox.Show($"These files could not be added because they are executable.{Environment.NewLine}{badFiles}", "Axis", MessageBoxButton.OK);
                }
                // The list reloads once after all files are handled, even when every file was
                // rejected.
                GetData();
            }
        }
        private static string GetJustFileName(string fullFileName)
        {
            return new FileInfo(fullFileName).Name;
        }
        private void ExecuteClose()
        {
            if (Close != null)
            {
                Close(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// LoadData only delegates to GetData.
        /// </summary>
        private void LoadData()
        {
            GetData();
        }

        private void GetData()
        {
            // The list comes from the store settings and the record id, and is assigned through
            // Data so the bound view refreshes.
            Data = _businessService.GetE4473Attachments(Request.CompanyStoreSettings, Request.E4473Id).ToObservableCollection();
        }
        /// <summary>
        /// The indexer returns null for every property, so Error below always yields an empty
        /// string.
        /// </summary>
        public string this[string propertyName] => null;

        public string Error
        {
            get
            {
                var sb = new StringBuilder();

                var errors = from prop in TypeDescriptor.GetProperties(this).Cast<PropertyDescriptor>()
                             let propertyError = (this)[prop.Name]
                             where !string.IsNullOrEmpty(propertyError)
                             select propertyError;

                foreach (var error in errors)
                {
                    sb.Append((sb.Length == 0 ? "" : ", ") + error);
                }

                return sb.ToString();
            }
        }
        #endregion
    }
}
