/*
 * Product lists picked by product attribute descriptors (PADs) and a description filter, for
 * stock taking and product maintenance, and the clean-up of attributes and descriptors that no
 * product uses.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using AxisCommonModel.Interfaces;
using AxisCommonModel.InventoryManagement;
using TALLARIO.DataLayer;
using VALSAVEX.Common.Infrastructure.Models;
using Attribute = TALLARIO.DataLayer.Attribute;

namespace VALSAVEX.Common.Infrastructure.Interfaces.PADSelector
{
    public interface IPADSelectorRepositoryService
    {
        DateTime? CurrentStockTakingDate { get; set; }
        ObservableCollection<PADRCD> SelectedPADList { get; set; }
        bool SubscribeToDisableEnableFilterEvent { get; set; }

        List<Product> GetProductListForSelectedPADListWithStockExcludingCases(ObservableCollection<PADRCD> selectedPadList);
        List<Product> GetProductsBasedOnPaDsandFilterString(string descriptionFilterString, ref IQueryable<Product> productsQueryable, List<Product> selectedProducts = null);
        List<Attribute> GetUnusedAttributes();
        List<Descriptor> GetUnusedDescriptors();
        void DeleteAttributes(IEnumerable<Attribute> attList);
        void DeleteDescriptors(IEnumerable<Descriptor> descList);
        ObservableCollection<ProductMaintenanceModel> GetProductsList(IEnumerable<IDescriptorModel> selectedAttributeDescriptors, bool showInactive);
    }
}
