/*
 * Loads the vendors of the current company and store once, in the constructor, sorted by name, and
 * shows them as grid rows with active vendors first. Choosing a row stores its id, finds the
 * matching Vendor in the loaded list and sets SelectedVendor. The SelectedVendor setter raises
 * Close. Cancel raises Close without touching the selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Input;
using TALLARIO.DataLayer;
using Axis.Shared.Common.Helpers;
using VALSAVEX.Common.Infrastructure.MVVMSupport;
using VALSAVEX.Common.Infrastructure.Services;
using AxisCommonModel.Purchasing;
using AxisConstantLibrary.Resources;
using AxisBusinessService.Model.Common;

namespace VALSAVEX.Common.Infrastructure.Dialogs
{
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class SelectVendorViewModel : GridViewModel<SelectVendorModel>, IFocusedDialogViewModel
    {
        private ICommand _cancelCommand;
        private IEnumerable<Vendor> _searchResults;
        private int _selectedVendorId;
        private Vendor _selectedVendor;

        public event EventHandler Close;

        /// <summary>
        /// Copies the delegate before the null check, so a handler removed between the check and
        /// the call cannot cause a call on null.
        /// </summary>
        public void InvokeClose()
        {
            var handler = Close;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        [ImportingConstructor]
        public SelectVendorViewModel()
        {
            this.ChooseVendorCommand = new DelegateCommand<SelectVendorModel>(this.ChooseVendorCommandExecute);
            using (TALLARIOEntities Context = new TALLARIOEntities())
            {
                // _companyStoreSettings is inherited rather than declared here. ToList runs the
                // query before the context is disposed, so later reads of SearchResults need no
                // open context.
                SearchResults = Context.Vendors.Where(e => e.CompanyID == _companyStoreSettings.CompanyId && e.StoreID == _companyStoreSettings.StoreId).OrderBy(v => v.VendorName).ToList();
            }
            SuppressLoadingDialog = true;
            // Called only after SearchResults is filled. GetData reads that list and would throw
            // on null.
            OnImportsSatisfied();
        }

        public ICommand ChooseVendorCommand { get; private set; }
        /// <summary>
        /// Takes the id from the grid row, then looks up the full Vendor in SearchResults. Setting
        /// SelectedVendor is the step that closes the dialog.
        /// </summary>
        private void ChooseVendorCommandExecute(SelectVendorModel arg)
        {
            SelectedVendorId = arg.VendorId;
            SelectedVendor = SearchResults.FirstOrDefault(v => v.VendorID == SelectedVendorId); 
        }

        public ICommand CancelCommand
        {
            get
            {
                // Created on first read and then cached, so every binding gets the same command
                // instance.
                if (_cancelCommand == null)
                    _cancelCommand = new DelegateCommand<string>(this.CancelCommandExecute);

                return _cancelCommand;
            }
        }

        protected override System.Collections.ObjectModel.ObservableCollection<SelectVendorModel> GetData()
        {
            // Sorts rows with Active true ahead of the rest. OrderByDescending is stable, so each
            // group keeps the by-name order from the query; for example, A (inactive), B (active)
            // and C (active) become B, C, A.
            return SearchResults.Select(x => new SelectVendorModel { VendorId = x.VendorID, VendorName = x.VendorName, Active = x.Active })
                                .OrderByDescending(x => x.Active)
                                .ToObservableCollection();
        }

        public override string HeaderText
        {
            get { return RibbonResource.VendorList; }
        }

        public IEnumerable<Vendor> SearchResults
        {
            get
            {
                return _searchResults;
            }

            set
            {
                SetProperty(ref _searchResults, value, "SearchResults");
            }
        }

        public int SelectedVendorId
        {
            get
            {
                return _selectedVendorId;
            }
            set
            {
                SetProperty(ref _selectedVendorId, value, "SelectedVendorId");
            }
        }

        public Vendor SelectedVendor 
        { 
            get
            {
                return _selectedVendor;
            }
            set
            {
                // The block runs only when the value actually changes, so choosing the same vendor
                // again neither re-raises events nor closes the dialog again.
                if (SetProperty(ref _selectedVendor, value, "SelectedVendor"))
                {
                    this.SelectedVendorId = _selectedVendor.VendorID;
                    this.OnPropertyChanged(() => this.SelectedVendorId);
                    // Closing is tied to the selection itself, so any change to SelectedVendor,
                    // including one made from code, closes the dialog.
                    this.InvokeClose();
                }
            }
        }

        private void CancelCommandExecute(object arg)
        {
            this.InvokeClose();
        }
    }
}
