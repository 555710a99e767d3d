/*
 * Contract for a view model that queries product attributes, filters them by text and by inactive
 * or non-stock flags, and collects the user's selections as descriptors and product IDs. Commands
 * submit, clear and react to selection changes; AttributesSelectedEvent notifies listeners, and
 * HasPendingChanges and IsEnabled track editing state.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using AxisCommonModel.Interfaces;

namespace VALSAVEX.Common.Infrastructure.Interfaces.InventoryManagement
{
    public interface IAttributeSelectorViewModel
    {
        event System.EventHandler AttributesSelectedEvent;

        bool IsInitialized { get; set; }
        bool ShowInactive { get; set; }
        bool ShowNonStock { get; set; }
        string FilterText { get; set; }

        ICommand SubmitCommand { get; }
        ICommand ClearCommand { get; }
        ICommand SelectedChangedCommand { get; }

        ObservableCollection<IAttributeModel> Attributes { get; }
        IEnumerable<IAttributeModel> AttributesWithSelections { get; }
        IEnumerable<IDescriptorModel> SelectedDescriptors { get; }
        IEnumerable<long> SelectedProductIDs { get; }

        void QueryAttributes();
        void ApplyProductAttributeDescriptorsInInventoryStocktaking(List<long> productIds);

        bool IsEnabled { get; set; }
        bool HasPendingChanges { get; set; }
    }
}
