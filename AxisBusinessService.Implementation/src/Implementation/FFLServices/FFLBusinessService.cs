/*
 * Gives callers the current dealer licence as a model, with MEF creating a new instance for each
 * import. The data service comes from the base class, and its record is converted by a translator
 * extension while a data access handle is open.
 */
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Implementation.Translators;
using AxisBusinessService.Interfaces.FFLServices;
using AxisBusinessService.Model.DataModels;
using AxisDataService.Interfaces.FirearmServices;
using System.ComponentModel.Composition;

namespace AxisBusinessService.Implementation.FFLServices
{
    [Export(typeof(IFFLBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class FFLBusinessService : BusinessServiceBase, IFFLBusinessService
    {
        /// <summary>
        /// Returns the current dealer licence converted to a model, inside a data access handle.
        /// </summary>
        public FFLModel GetCurrentFFL()
        {
            using (ServiceDataAccessHandle)
            {
                return ResolveDataService<IFFLDataService>().GetCurrentFFL().ConvertToModel();
            }
        }
    }
}
