/*
 * Maps an identification type name to the NicsCheckIdType stored for it, looking the type up by
 * name through the identification-type data service. The class is exported through MEF under its
 * interface with a non-shared creation policy, so each import gets its own instance.
 */
using System.ComponentModel.Composition;
using AxisBaseBusinessService.Implementation;
using AxisDataService.Implementation.IdentificationTypeServices;
using AxisDataService.Interfaces.IdentificationTypeServices;
using AxisBusinessService.Interfaces.IdentificationTypeServices;
using TALLARIO.DataLayer;
using System.Linq.Expressions;
using Axis.Enterprise.Models;

namespace AxisBusinessService.Implementation.IdentificationTypeServices
{
    [Export(typeof(IIdentificationTypeBusinessService))]
    [System.ComponentModel.Composition.PartCreationPolicy(System.ComponentModel.Composition.CreationPolicy.NonShared)]
    public class IdentificationTypeBusinessService : BusinessServiceBase, IIdentificationTypeBusinessService
    {
        #region Fields
        private readonly IIdentificationTypeDataService _identificationTypeDataService;
        #endregion

        #region Constructors
        /// <summary>
        /// MEF calls this constructor and supplies the data service from its catalog.
        /// </summary>
        [ImportingConstructor]
        public IdentificationTypeBusinessService(IIdentificationTypeDataService identificationTypeDataService)
        {
            this._identificationTypeDataService = identificationTypeDataService;
        }
        #endregion

        #region IIdentificationTypeBusinessService Members

        #region GetIdentificationTypeForNicsCheck
        public string GetIdentificationTypeForNicsCheck(string idType)
        {
            TALLARIO.DataLayer.IdentificationType identificationType = ResolveDataService<IIdentificationTypeDataService>().GetIdentificationTypeByName(idType);

            if (identificationType != null)
            {
                return identificationType.NicsCheckIdType;
            }
            // This is reached when no type matches the name, so callers get an empty string
            // instead of null.
            return string.Empty;
        }
        #endregion

        #endregion
    }
}
