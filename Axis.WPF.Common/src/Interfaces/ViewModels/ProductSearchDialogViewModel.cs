/*
 * Drives a product search dialog: a request model and the descriptors ticked in an attribute
 * selector narrow the products returned by the search business service. The user ticks results,
 * and GetResponse turns the ticked IDs into full Product objects. Setting Request and every
 * AttributesSelectedEvent both go through LoadData, which clears ticks, loads attributes once and
 * replaces Products with a fresh search. Each new result item is wired to VerifySelection, which
 * refreshes CanSubmit and, in single-select mode, keeps at most one item ticked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows.Input;
using TALLARIO.DataLayer;
using AxisBusinessService.Interfaces.ProductServices;
using AxisBusinessService.Model.Product;
using Axis.Shared.Common.Helpers;
using Axis.WPF.Common.Interfaces.Views;
using VALSAVEX.Common.Infrastructure.Interfaces.InventoryManagement;
using Prism.Commands;
using Prism.Mvvm;

namespace Axis.WPF.Common.Interfaces.ViewModels
{
    /// <summary>
    /// NonShared gives every importer its own instance, so ticks in one open dialog are not seen by
    /// another.
    /// </summary>
    [Export(typeof(IDialogViewModel<ProductSearchRequestModel, IEnumerable<Product>>))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ProductSearchDialogViewModel : BindableBase, IDialogViewModel<ProductSearchRequestModel, IEnumerable<Product>>, IPartImportsSatisfiedNotification
    {
        #region Private Data Members
        private bool _canCheckAll;
        private ProductSearchRequestModel _request;
        private IEnumerable<ProductSearchModel> _products;
        private readonly IProductSearchBusinessService _businessService;
        #endregion

        #region Public Properties

        public ICommand SubmitCommand { get; }
        public ICommand CloseCommand { get; }
        public ProductSearchRequestModel Request
        {
            get
            {
                return _request;
            }
            set
            {
                _request = value;
                // Request must be set to a non-null model; its single-select flag decides whether
                // check-all is offered, and assigning it starts a search right away.
                CanCheckAll = !_request.IsSingleSelectMode;
                LoadData();
            }
        }
        public bool CanCheckAll
        {
            get
            {
                return _canCheckAll;
            }
            set
            {
                SetProperty(ref _canCheckAll, value);
            }
        }
        public virtual bool CanSubmit
        {
            get
            {
                // Recomputed on each read; VerifySelection raises its change notice whenever a
                // result item changes.
                return Products.Any(prod => prod.IsSelected);
            }
        }
        public IEnumerable<ProductSearchModel> Products
        {
            get
            {
                return _products;
            }
            set
            {
                SetProperty(ref _products, value);
            }
        }
        public IAttributeSelectorViewModel AttributeSelectorViewModel { get; }

        #endregion

        #region Private properties

        private IEnumerable<ProductSearchModel> SelectedProducts
        {
            get
            {
                return Products.Where(prod => prod.IsSelected);
            }
        }

        #endregion

        #region Constructor
        [ImportingConstructor]
        public ProductSearchDialogViewModel(IAttributeSelectorViewModel attributeSelectorViewModel, IProductSearchBusinessService businessService)
        {
            AttributeSelectorViewModel = attributeSelectorViewModel;
            _businessService = businessService;
            Products = Enumerable.Empty<ProductSearchModel>();
            SubmitCommand = new DelegateCommand(Select, () => SelectedProducts.Any());
            CloseCommand = new DelegateCommand(Cancel);
        }
        #endregion

        #region Private Methods
        /// <summary>
        /// In parent class pull in selected values and close
        /// </summary>
        private void Select()
        {
        }
        /// <summary>
        /// In parent class, just close
        /// </summary>
        private void Cancel()
        {

            // Each deselection raises that item's PropertyChanged, so VerifySelection runs once
            // per cleared item.
            Products.Where(x => x.IsSelected)
                .Foreach(x => x.IsSelected = false);
        }

        public void OnImportsSatisfied()
        {
            // MEF calls this once imports are set; from then on every change in the attribute
            // selector reruns the search.
            AttributeSelectorViewModel.AttributesSelectedEvent += (sender, args) =>
            {
                LoadData();
            };
        }
        private void LoadData()
        {

            // Clears ticks on the current items before the search replaces them.
            Products.Foreach(prod => prod.IsSelected = false);

            QueryData(false);
        }

        private void QueryData(bool updatePADs)
        {
            // Attributes are queried only when the selector is not yet initialized or a refresh is
            // forced; LoadData always passes false, so after the first load the existing attribute
            // list and its selections are reused.
            if (!AttributeSelectorViewModel.IsInitialized | updatePADs)
            {
                AttributeSelectorViewModel.QueryAttributes();
            }

            UpdateSearchResults();
        }

        private void UpdateSearchResults()
        {
            var attributeIds = GetSelectedProductIDFromAttributes();
            Products = _businessService.SearchProducts(Request, attributeIds);
            // Products is reassigned on every search, so handlers are attached to each newly
            // returned item.
            Products.Foreach(x => x.PropertyChanged += VerifySelection);
        }

        private IEnumerable<long> GetSelectedProductIDFromAttributes()
        {
            if (AttributeSelectorViewModel != null)
            {
                // For each attribute, collect the distinct product IDs of its ticked descriptors;
                // attributes with nothing ticked drop out, and the rest are sorted smallest first.
                var idGroups = AttributeSelectorViewModel.Attributes
                    .Select(att => att.AttributeDescriptors.Where(desc => desc.IsSelected)
                            .SelectMany(desc => desc.ProductIDs)
                            .Distinct())
                    .Where(list => list.Any())
                    .OrderBy(list => list.Count())
                    .ToList();
                // The groups are intersected, seeded with the smallest: ticked groups {1,2,3} and
                // {2,3,4,5} give {2,3}. With no descriptor ticked anywhere, an empty sequence goes
                // to SearchProducts.
                if (idGroups.Any())
                    return idGroups.Skip(1)
                        .Aggregate(new HashSet<long>(idGroups.First()),
                                   (h, e) =>
                                   {
                                       h.IntersectWith(e);
                                       return h;
                                   });
            }
            return Enumerable.Empty<long>();
        }

        private void VerifySelection(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            OnPropertyChanged(() => CanSubmit);
            ((DelegateCommand)SubmitCommand).RaiseCanExecuteChanged();
            if (!Request.IsSingleSelectMode)
            {
                return;
            }
            var model = sender as ProductSearchModel;
            // Others are cleared only when an item has just become ticked; those clears re-enter
            // this handler with IsSelected false and stop here, so it goes no deeper.
            if (model.IsSelected)
            {
                if (e.PropertyName == PropertyHelper<ProductSearchModel>.GetPropertyName(x => x.IsSelected))
                {
                    Products.Where(x => x.IsSelected && x.ProductID != model.ProductID)
                            .Foreach(x => x.IsSelected = false);
                }
            }
        }

        #endregion

        public IEnumerable<Product> GetResponse()
        {
            // Only the IDs of ticked items are passed on; the business service loads the Product
            // entities.
            var productIds = SelectedProducts.Select(x => x.ProductID);
            return _businessService.GetProducts(productIds);
        }
    }
}
