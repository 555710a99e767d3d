/*
 * Template for adding or refreshing a vendor's electronic method. SetupVendorElectronicMethod
 * stores the request in _request, loads the vendor, and looks for an existing map with the same
 * InterfaceType and MethodType. If none exists, it creates a new ElectronicMethod and map. If one
 * exists, it only replaces that method's CommunicationSettings. Subclasses supply the settings
 * string through GetCommunicationSettings, which reads _request.
 */
using System.Linq;
using AxisBusinessService.Interfaces.Common;

using AxisBusinessService.Model.Common;
using AxisBaseBusinessService.Implementation;

namespace AxisBusinessService.Implementation.Common
{
    public abstract class SetupElectronicMethodBase : BusinessServiceBase, ISetupElectronicMethod
    {
        protected ElectronicMethodSetupRequest _request;

        public void SetupVendorElectronicMethod(ElectronicMethodSetupRequest request)
        {
            // This must be assigned before either GetCommunicationSettings call below, because
            // every subclass builds its settings from _request.
            _request = request;
            using (ServiceDataAccessHandle)
            {
                var vendor = DataServiceUnitOfWork.DataAccessService.GetById<TALLARIO.DataLayer.Vendor>(request.VendorId);
                var vendorElectionMethod = vendor.VendorElectronicMethodTypeMaps.FirstOrDefault(v =>
                                                        v.InterfaceType == request.InterfaceType
                                                        && v.ElectronicMethod.MethodType == request.MethodType);
                if (vendorElectionMethod == null)
                {
                    var electionMethod = new TALLARIO.DataLayer.ElectronicMethod();
                    electionMethod.MethodName = request.MethodName;
                    electionMethod.MethodType = request.MethodType;
                    electionMethod.CommunicationSettings = GetCommunicationSettings();

                    vendorElectionMethod = new TALLARIO.DataLayer.VendorElectronicMethodTypeMap();
                    vendorElectionMethod.VendorID = vendor.VendorID;
                    vendorElectionMethod.InterfaceType = request.InterfaceType;
                    vendorElectionMethod.ElectronicMethod = electionMethod;
                    vendor.VendorElectronicMethodTypeMaps.Add(vendorElectionMethod);
                }
                else
                {
                    // For an existing map only the settings string is refreshed. MethodName from
                    // the request is not applied here.
                    vendorElectionMethod.ElectronicMethod.CommunicationSettings = GetCommunicationSettings();
                }
                // A single Save commits either the new method and map or the updated settings.
                DataServiceUnitOfWork.Save();
            }
        }

        protected abstract string GetCommunicationSettings();
    }
}
