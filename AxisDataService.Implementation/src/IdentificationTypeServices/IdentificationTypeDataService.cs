/*
 * Looks up an IdentificationType entity by its name, and MEF creates a new instance of the service
 * for each import.
 */
using System.ComponentModel.Composition;
using System.Linq;
using AxisBaseDataService.Implementation;
using AxisDataService.Interfaces.IdentificationTypeServices;

namespace AxisDataService.Implementation.IdentificationTypeServices
{
    [Export(typeof(IIdentificationTypeDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class IdentificationTypeDataService : DataServiceBase, IIdentificationTypeDataService
    {
        /// <summary>
        /// Returns null when no row has that name; if several rows match, it returns the first one
        /// the query yields.
        /// </summary>
        public TALLARIO.DataLayer.IdentificationType GetIdentificationTypeByName(string name)
        {
            return DataAccessService.All<TALLARIO.DataLayer.IdentificationType>().FirstOrDefault(i => i.IdentificationName == name);
        }
    }
}
