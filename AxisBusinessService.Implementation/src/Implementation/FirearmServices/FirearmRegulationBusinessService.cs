/*
 * Decides whether Form 3310-12 handling applies, using the current FFL's IsForm3310_12Enabled
 * setting read through IFFLBusinessService.
 */
using System;
using System.ComponentModel.Composition;
using AxisBaseBusinessService.Implementation;
using AxisBaseBusinessService.Interfaces;
using AxisBusinessService.Interfaces.FirearmServices;
using FenveNor.Services.Logging;
using Axis.WPF.Common;
using AxisBusinessService.Interfaces.FFLServices;
using AxisBusinessService.Model.DataModels;
using AxisConstantLibrary;
using AxisDataService.Interfaces.FirearmServices;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Implementation.FirearmServices
{
    [Export(typeof(IFirearmRegulationBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class FirearmRegulationBusinessService : BusinessServiceBase, IFirearmRegulationBusinessService
    {
        public bool Is3310RequiredForPurchase(CustomerModel customer, Int32[] FirearmInventoryNumbers)
        {
            // When the store has the form disabled the answer is false, whatever the customer or
            // inventory numbers are.
            if (Is3310EnabledForStore())
            {
                throw new NotImplementedException("3310-12 logic is not yet implemented in the business layer");
            }
            return false;
        }

        public bool Is3310EnabledForStore()
        {
            var fflService = ResolveBusinessService<IFFLBusinessService>(true);
            // The current FFL's flag is the only input to this answer, and it is read on each
            // call.
            return fflService.GetCurrentFFL().IsForm3310_12Enabled;
        }
    }
}
