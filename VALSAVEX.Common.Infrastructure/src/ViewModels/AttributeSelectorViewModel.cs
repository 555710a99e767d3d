/*
 * The product attribute filter behind IAttributeSelectorViewModel: QueryAttributes loads the
 * store's attributes, each with its descriptors and the products that carry them (inactive and
 * non-stock products only when ShowInactive / ShowNonStock are set). Ticking descriptors narrows
 * the other attributes' visible descriptors to the products still possible; Submit (or Clear,
 * after unticking everything) raises AttributesSelectedEvent, on which the product searches and
 * reports re-run with the ticked descriptors.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Data.Entity;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows.Input;
using AxisCommonModel.Interfaces;
using AxisCommonModel.InventoryManagement;
using FenveNor.Services.Core.Configuration;
using Prism.Mvvm;
using TALLARIO.DataLayer;
using VALSAVEX.Common.Infrastructure.Interfaces.InventoryManagement;
using VALSAVEX.Common.Infrastructure.MVVMSupport;

namespace VALSAVEX.Common.Infrastructure.ViewModels
{
    /// <summary>
    /// MEF exports this class under the interface, and NonShared gives every import its own
    /// instance, so each screen keeps its own ticks and Attributes list.
    /// </summary>
    [Export(typeof(IAttributeSelectorViewModel))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class AttributeSelectorViewModel : BindableBase, IAttributeSelectorViewModel
    {
        /// <summary>
        /// Supplies the company and store ids that QueryAttributes puts into its query, so only the
        /// current store's rows are loaded.
        /// </summary>
        private readonly ICompanyStoreSettings _companyStoreSettings;
        private bool _isEnabled = true;
        private bool _hasPendingChanges;
        private string _filterText;

        [ImportingConstructor]
        public AttributeSelectorViewModel(ICompanyStoreSettings companyStoreSettings)
        {
            _companyStoreSettings = companyStoreSettings;
            Attributes = new ObservableCollection<IAttributeModel>();
            SubmitCommand = new DelegateCommand(Submit);
            ClearCommand = new DelegateCommand(Clear);
            SelectedChangedCommand = new DelegateCommand(SelectionChanged);
        }

        public event EventHandler AttributesSelectedEvent;

        public bool IsInitialized { get; set; }
        /// <summary>
        /// ShowInactive and ShowNonStock are read only when QueryAttributes runs and raise no
        /// change notice, so changing them has no effect until the next QueryAttributes call.
        /// </summary>
        public bool ShowInactive { get; set; }
        public bool ShowNonStock { get; set; }

        public string FilterText
        {
            get { return _filterText; }
            set { SetProperty(ref _filterText, value); }
        }

        public ICommand SubmitCommand { get; }
        public ICommand ClearCommand { get; }
        public ICommand SelectedChangedCommand { get; }

        public ObservableCollection<IAttributeModel> Attributes { get; }

        public IEnumerable<IAttributeModel> AttributesWithSelections
        {
            // A new list is built on every read, and nothing raises a change notice for it
            // automatically, so QueryAttributes and SelectionChanged raise one themselves.
            get { return Attributes.Where(attribute => attribute.SelectedAttributeDescriptors.Any()).ToList(); }
        }

        public IEnumerable<IDescriptorModel> SelectedDescriptors
        {
            get { return Attributes.SelectMany(attribute => attribute.SelectedAttributeDescriptors).ToList(); }
        }

        /// <summary>
        /// The products that carry a ticked descriptor of every attribute with ticks.
        /// </summary>
        public IEnumerable<long> SelectedProductIDs
        {
            get
            {
                var idSets = AttributesWithSelections
                    .Select(attribute => new HashSet<long>(attribute.SelectedAttributeDescriptors.SelectMany(descriptor => descriptor.ProductIDs)))
                    .ToList();
                if (!idSets.Any())
                {
                    // With nothing ticked, the result is empty, not every product, so an empty
                    // result can mean either no ticks or no match; AttributesWithSelections tells
                    // the two apart.
                    return Enumerable.Empty<long>();
                }

                // The first set is a new HashSet built in the Select above, so IntersectWith
                // changes only that copy and never a descriptor's own ProductIDs.
                var result = idSets.First();
                idSets.Skip(1).ToList().ForEach(set => result.IntersectWith(set));
                return result.ToList();
            }
        }

        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { SetProperty(ref _isEnabled, value); }
        }

        public bool HasPendingChanges
        {
            get { return _hasPendingChanges; }
            set { SetProperty(ref _hasPendingChanges, value); }
        }

        public void QueryAttributes()
        {
            List<ProductAttributeDescriptor> pads;
            using (var context = new TALLARIOEntities())
            {
                // Attribute and Descriptor are included because the grouping below reads them
                // after the context is disposed. Product is used only inside the Where conditions,
                // which run in the database, so it is never loaded. When ShowInactive or
                // ShowNonStock is true, the matching product check is simply always met.
                pads = context.ProductAttributeDescriptors
                    .Where(pad => pad.Active && pad.CompanyID == _companyStoreSettings.CompanyId && pad.StoreID == _companyStoreSettings.StoreId)
                    .Where(pad => pad.Attribute.Active && pad.Descriptor.Active)
                    .Where(pad => ShowInactive || pad.Product.Active)
                    .Where(pad => ShowNonStock || pad.Product.IsStockItem)
                    .Include("Attribute")
                    .Include("Descriptor")
                    .ToList();
            }

            // Within one context, Entity Framework gives one instance for each key, so grouping by
            // the entity reference yields one group per attribute and per descriptor. Distinct
            // counts a product once even if it has several rows with the same descriptor.
            var attributes = pads
                .GroupBy(pad => pad.Attribute)
                .OrderBy(group => group.Key.AttributeName)
                .Select(group => (IAttributeModel)new AttributeModel
                {
                    AttributeID = group.Key.AttributeID,
                    AttributeName = group.Key.AttributeName,
                    AttributeDescriptors = group
                        .GroupBy(pad => pad.Descriptor)
                        .OrderBy(descriptors => descriptors.Key.DescriptorValue)
                        .Select(descriptors => (IDescriptorModel)new DescriptorModel
                        {
                            AttributeID = group.Key.AttributeID,
                            DescriptorID = descriptors.Key.DescriptorID,
                            DescriptorValue = descriptors.Key.DescriptorValue,
                            ProductIDs = descriptors.Select(pad => pad.ProductID).Distinct().ToList()
                        })
                        .ToList()
                })
                .ToList();

            // New model objects replace the old ones, so any earlier ticks are dropped.
            Attributes.Clear();
            foreach (var attribute in attributes)
            {
                // Every attribute gets the same list object, and that list includes the attribute
                // itself.
                attribute.OtherAttributes = attributes;
                Attributes.Add(attribute);
            }

            IsInitialized = true;
            // Right after a reload nothing is ticked, so there is nothing left to submit.
            HasPendingChanges = false;
            OnPropertyChanged(nameof(AttributesWithSelections));
        }

        /// <summary>
        /// Keeps only the descriptors of the given products (the stock-taking list), each with just
        /// those products, and drops attributes left without descriptors.
        /// </summary>
        public void ApplyProductAttributeDescriptorsInInventoryStocktaking(List<long> productIds)
        {
            // The descriptors are changed in place, so only a new QueryAttributes call brings back
            // the products and attributes removed here. The HashSet makes each lookup cheap.
            // Example: a descriptor with products {1,2,5} and productIds {2,3} keeps {2}.
            var products = new HashSet<long>(productIds);
            // The loop runs over a copy, because removing from the ObservableCollection while
            // enumerating it would make the enumeration throw.
            foreach (var attribute in Attributes.ToList())
            {
                foreach (var descriptor in attribute.AttributeDescriptors)
                {
                    descriptor.ProductIDs = descriptor.ProductIDs.Where(products.Contains).ToList();
                }

                attribute.AttributeDescriptors = attribute.AttributeDescriptors.Where(descriptor => descriptor.ProductIDs.Any()).ToList();
                if (!attribute.AttributeDescriptors.Any())
                {
                    Attributes.Remove(attribute);
                }
            }

            // After the removals, each attribute gets a fresh snapshot of the remaining
            // attributes, so none still refers to a removed attribute. Unlike QueryAttributes,
            // each attribute gets its own list object here.
            foreach (var attribute in Attributes)
            {
                attribute.OtherAttributes = Attributes.ToList();
            }
        }

        private void SelectionChanged()
        {
            // Every attribute is refreshed, not only the one that changed, because which
            // descriptors an attribute shows depends on the ticks in the others.
            foreach (var attribute in Attributes)
            {
                attribute.UpdateVisibleDescriptors();
            }

            HasPendingChanges = true;
            OnPropertyChanged(nameof(AttributesWithSelections));
        }

        private void Submit()
        {
            // The flag is cleared before the event is raised, so handlers already see no pending
            // changes. The event is raised even when no tick has changed.
            HasPendingChanges = false;
            AttributesSelectedEvent?.Invoke(this, EventArgs.Empty);
        }

        private void Clear()
        {
            // This goes through every descriptor, including hidden ones, so no tick survives out
            // of sight.
            foreach (var descriptor in Attributes.SelectMany(attribute => attribute.AttributeDescriptors))
            {
                descriptor.IsSelected = false;
            }

            // The order matters: SelectionChanged restores visibility and sets HasPendingChanges,
            // and Submit then clears the flag and raises the event. Calling them in reverse order
            // would leave HasPendingChanges true after the clear.
            SelectionChanged();
            Submit();
        }
    }
}
