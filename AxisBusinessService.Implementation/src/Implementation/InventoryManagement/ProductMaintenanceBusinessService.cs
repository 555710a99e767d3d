/*
 * Exported through MEF with a non-shared creation policy, this business service passes the
 * inactive flag and attribute models straight to the product maintenance data service. It wraps
 * the returned products in an ObservableCollection.
 */
#region

using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using AxisBaseBusinessService.Implementation;
using AxisBaseBusinessService.Interfaces;
using AxisBusinessService.Interfaces.InventoryManagement;
using AxisCommonModel.Interfaces;
using AxisDataService.Interfaces.InventoryManagement;
using Axis.Shared.Common.Helpers;
using AxisCommonModel.InventoryManagement;

#endregion
    

namespace AxisBusinessService.Implementation.InventoryManagement
{
    [Export(typeof(IProductMaintenanceBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ProductMaintenanceBusinessService : BusinessServiceBase, IProductMaintenanceBusinessService
    {
        #region Implementation of IProductMaintenanceBusinessService

        public ObservableCollection<ProductMaintenanceModel> GetProductMaintenanceProducts(bool showInactive, IList<IAttributeModel> attributeModels)
        {
            // The data service is resolved on each call rather than held in a field, so nothing is
            // kept between calls.
            return ResolveDataService<IProductMaintenanceDataService>().GetProductMaintenanceProducts(showInactive, attributeModels).ToObservableCollection();

        }
        #endregion
    }
}
