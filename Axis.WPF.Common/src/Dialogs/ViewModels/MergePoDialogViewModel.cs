/*
 * Lets the user pick one purchase order from a vendor's list as the master of a merge, and give
 * the merged order a number the vendor has not used before. Assigning Request clears every order's
 * selection, subscribes to each order's change notifications and fetches the vendor's used numbers
 * from the business service. Each selection change runs VerifySelection, which keeps at most one
 * order selected and copies its number into PoNumber unless the user has typed their own.
 * IDataErrorInfo validation rejects a blank or already-used number. Submit or the close command
 * fills the shared response object and then raises Close.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Text;
using System.Windows.Input;
using Axis.Shared.Common.Helpers;
using Axis.WPF.Common.Dialogs.Models;
using Axis.WPF.Common.Interfaces.Views;
using AxisBusinessService.Interfaces.PurchaseOrderServices;
using VALSAVEX.Common.Infrastructure.MVVMSupport;
using Prism.Mvvm;


// ReSharper disable ExplicitCallerInfoArgument

namespace Axis.WPF.Common.Dialogs.ViewModels
{

    /// <summary>
    /// MergePoDialogViewModel
    /// </summary>
    [Export(typeof(IDialogViewModel<MergePoDialogRequestModel, MergePoDialogResponseModel>))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class MergePoDialogViewModel : BindableBase, IDialogViewModel<MergePoDialogRequestModel, MergePoDialogResponseModel>, IDataErrorInfo
    {
        #region Full Properties
        
        /// <summary>
        /// Created once for the dialog's lifetime; Submit and Cancel only overwrite its fields, and
        /// GetResponse returns this same instance.
        /// </summary>
        private readonly MergePoDialogResponseModel _response = new MergePoDialogResponseModel();

        private readonly IPurchaseOrderBusinessService _poBusinessService;
        private string _poNumber;
        private MergePurchaseOrderModel _selectedPo;
        private MergePoDialogRequestModel _request;
        /// <summary>
        /// Filled by LoadData and null until Request is assigned, which is why the validation
        /// indexer checks it before use.
        /// </summary>
        private IEnumerable<string> _usedPoNumbersForVendor;

        #endregion

        #region Events

        /// <summary>
        /// Occurs when this dialog closes
        /// </summary>
        public event EventHandler Close;

        #endregion

        #region Methods

        /// <summary>
        /// Initializes a new instance of the <see cref="MergePoDialogViewModel"/> class.
        /// </summary>
        /// <param name="poBusinessService">The po business service.</param>
        [ImportingConstructor]
        public MergePoDialogViewModel(IPurchaseOrderBusinessService poBusinessService)
        {
            _poBusinessService = poBusinessService;
            // Submit runs only while CanSubmit holds: a non-blank number, at least one selected
            // order and no validation error.
            SubmitCommand = new DelegateCommand(Submit, () => CanSubmit);
            CloseCommand = new DelegateCommand(Cancel);
        }

        /// <summary>
        /// Cancels this instance.
        /// </summary>
        private void Cancel()
        {
            _response.IsSubmitted = false;
            ExecuteClose();
        }

        /// <summary>
        /// Executes the close.
        /// </summary>
        private void ExecuteClose()
        {
            Close?.Invoke(this, EventArgs.Empty);
        }

      
        /// <summary>
        /// Because of the Error check, a number flagged by the indexer, such as one the vendor has
        /// already used, blocks submission even when an order is selected.
        /// </summary>
        private bool CanSubmit
        {
            get
            {
                return !string.IsNullOrWhiteSpace(PoNumber) &&
                       Request.PoListToMerge.Any(x => x.IsSelected) &&
                       string.IsNullOrEmpty(Error);
            }
        }

        /// <summary>
        /// Gets or sets the selected po.
        /// </summary>
        /// <value>
        /// The selected po.
        /// </value>
        private MergePurchaseOrderModel SelectedPo
        {
            get { return _selectedPo; }
            // SetProperty returns true only when the reference changes, so assigning the same
            // order object again does not rewrite PoNumber.
            set { if (SetProperty(ref _selectedPo, value)) { SetPoNumber(); } }
        }
        
        /// <summary>
        /// Loads the data.
        /// </summary>
        private void LoadData()
        {
            // Selections are cleared before the handlers below are attached, so these resets do
            // not run VerifySelection or change SelectedPo.
            Request.PoListToMerge.Foreach(prod => { prod.IsSelected = false; });

            // Obtain a list of all poNumbers for this vendor
            Request.PoListToMerge.Foreach(x => { x.PropertyChanged += VerifySelection; });
            var idList = Request.PoListToMerge.Select(x => x.PurchaseOrderID).ToList();
            // The ids of all listed orders go to the service together with the vendor id; the
            // indexer later compares the returned numbers trimmed and ignoring case.
            _usedPoNumbersForVendor = _poBusinessService.PoNumbersForVendorWithList(Request.VendorId, idList);
        }

        /// <summary>
        /// Verifies the selection.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="PropertyChangedEventArgs" /> instance containing the event data.</param>
        private void VerifySelection(object sender, 
            PropertyChangedEventArgs e)
        {
            // Raised for every property change on any order, before the selection checks, so
            // bindings re-read CanSubmit even when an order is deselected.
            OnPropertyChanged(() => CanSubmit);
            var po = sender as MergePurchaseOrderModel;
            // A deselection returns here, and SelectedPo keeps pointing at the last order that was
            // selected.
            if (po.IsSelected != true) return;
            
            if (e.PropertyName == PropertyHelper<MergePurchaseOrderModel>.GetPropertyName(x => x.IsSelected))
            {
                SelectedPo = Request.PoListToMerge.FirstOrDefault( x => x.PurchaseOrderID == po.PurchaseOrderID); 

                // Clearing the other selections keeps a single order selected; each cleared order
                // re-enters this handler but stops at the IsSelected check above.
                Request.PoListToMerge.Where(x => x.IsSelected && x.PurchaseOrderID != po.PurchaseOrderID)
                    .Foreach(x => { x.IsSelected = false; });             
            }
        }

        /// <summary>
        /// Sets the po number.
        /// </summary>
        private void SetPoNumber()
        {
            // The number is replaced when it is empty or still equals one of the listed orders'
            // numbers. Example: with orders PO-100 and PO-200 and PoNumber PO-100, selecting
            // PO-200 gives PO-200, but a typed NEW-1 is kept.
            if (string.IsNullOrEmpty(PoNumber) || !PoNumberSetByUser)
            {
                PoNumber = SelectedPo.PurchaseOrderNumber;
            }
        }

        /// <summary>
        /// Gets a value indicating whether [po number set by user].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [po number set by user]; otherwise, <c>false</c>.
        /// </value>
        private bool PoNumberSetByUser
        {
             
            // True when PoNumber matches no listed order's number, which is taken to mean the user
            // typed it.
            get { return Request.PoListToMerge.All(x => x.PurchaseOrderNumber != PoNumber); }
        }

        /// <summary>
        /// Called when [submit].
        /// </summary>
        private void Submit()
        {
            _response.IsSubmitted = true;
            _response.PoNumber = PoNumber;
            // The master id comes from the order that was selected last, which VerifySelection
            // keeps as the only selected one.
            _response.MasterPoId = SelectedPo.PurchaseOrderID;

            ExecuteClose();
        }
        #endregion

        #region Properties

        /// <summary>
        /// Gets the close command.
        /// </summary>
        /// <value>
        /// The close command.
        /// </value>
        public ICommand CloseCommand { get; }
      
        /// <summary>
        /// Gets the submit command.
        /// </summary>
        /// <value>
        /// The submit command.
        /// </value>
        
        public ICommand SubmitCommand { get; }

        /// <summary>
        /// Gets or sets the po number.
        /// </summary>
        /// <value>
        /// The po number.
        /// </value>
        public string PoNumber
        {
            get { return _poNumber; }
            set { SetProperty(ref _poNumber, value); }
        }

        /// <summary>
        /// Gets the request.
        /// </summary>
        /// <value>
        /// The request.
        /// </value>
        public MergePoDialogRequestModel Request
        {
            get { return _request; }
            set
            {
                _request = value;
                // Every new request turns check-all off and reloads the selections and used
                // numbers for its vendor.
                CanCheckAll = false;
                LoadData();
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance can check all.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance can check all; otherwise, <c>false</c>.
        /// </value>
        public bool CanCheckAll { get; set; }
       
        /// <summary>
        /// Gets the response.
        /// </summary>
        /// <returns></returns>
        public MergePoDialogResponseModel GetResponse()
        {
            return _response;
        }

        /// <summary>
        /// Implements per-property validation for IDataErrorInfo; WPF validation bindings call it
        /// for PoNumber, and Error calls it for every property.
        /// </summary>
        public string this[string propertyName]
        {
            get
            {
                string result = null;
                if (propertyName == nameof(PoNumber))
                {
                    if (string.IsNullOrWhiteSpace(PoNumber))
                    {
                        return "Purchase Order Number is required";
                    }

                    // Example: a used number "PO-5 " matches a typed " po-5", because both sides
                    // are trimmed and compared ignoring case.
                    if (_usedPoNumbersForVendor != null &&
                        _usedPoNumbersForVendor.Any(usedPoNumber =>
                            usedPoNumber.Trim().Equals(PoNumber.Trim(), StringComparison.InvariantCultureIgnoreCase)))
                    {
                        return "This PO # has already been used for this vendor";
                    }
                }

                // Any other property, and a valid PoNumber, yields null, which means no error.
                return result;
            }
        }

        public string Error
        {
            get
            {
                var errorStringBuilder = new StringBuilder();
                // Runs the indexer for every public property TypeDescriptor finds and joins the
                // non-empty messages with ", "; only PoNumber can produce a message, so an empty
                // string means the view model is valid.
                var properties = TypeDescriptor.GetProperties(this).Cast<PropertyDescriptor>();
                var error = properties.Select(prop => this[prop.Name]);

                foreach (var propertyError in error.Where(propertyError => !string.IsNullOrEmpty(propertyError)))
                {
                    errorStringBuilder.Append(errorStringBuilder.Length > 0
                        ? ", " + propertyError
                        : propertyError);
                }

                return errorStringBuilder.ToString();
            }
        }

        #endregion
    }
}
