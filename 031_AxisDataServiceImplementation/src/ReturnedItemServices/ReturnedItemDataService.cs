using TALLARIO.DataLayer;
using System.ComponentModel.Composition;
using AxisBaseDataService.Implementation;
using AxisBaseDataService.Interfaces;
using AxisBusinessService.Model.DataModels;
using AxisDataService.Interfaces.ReturnedItemServices;

namespace AxisDataService.Implementation.ReturnedItemServices
{
    /// <summary>
    /// This exports the interface with no members of its own, so everything comes from
    /// DataServiceBase.
    /// </summary>
    [Export(typeof(IReturnedItemDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ReturnedItemDataService : DataServiceBase, IReturnedItemDataService
    {
        
    }
}
