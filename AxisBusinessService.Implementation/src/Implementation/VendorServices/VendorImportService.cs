/*
 * Imports a batch of vendors by passing each entry of the request to the add/update vendor
 * service, then commits them with one SaveChanges. Pre-save operations and automatic change
 * detection are switched off while the loop runs. Change detection is switched back on before the
 * save. The pre-save flag is restored in a finally block even if an import or the save throws.
 */
using System.ComponentModel.Composition;
using AxisBaseBusinessService.Implementation;
using AxisBaseBusinessService.Interfaces;
using AxisBusinessService.Interfaces.VendorServices;
using AxisBusinessService.Model.Vendor;

namespace AxisBusinessService.Implementation.VendorServices
{
    [Export(typeof (IVendorImportService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class VendorImportService : BusinessServiceBase, IVendorImportService
    {
        private IAddUpdateVendorService _addUpdateVendor;

        private VendorImportRequest _request;

        private IAddUpdateVendorService AddUpdateVendorService
        {
            get
            {
                // The service is resolved on first use and then cached in the field for the life
                // of this instance.
                return _addUpdateVendor
                       ?? (_addUpdateVendor = ResolveBusinessService<IAddUpdateVendorService>(true));
            }
        }

        public void ImportVendors(VendorImportRequest request)
        {
            _request = request;

            using (ServiceDataAccessHandle)
            {
                try
                {
                    ApplicationSettingsHelper.ExecutePreSaveOperations = false;

                    DataServiceUnitOfWork.Configuration.AutoDetectChangesEnabled = false;

                    foreach (var vendorModel in _request.VendorImportList)
                    {
                        ImportVendor(vendorModel);
                    }

                    // Turned back on before the single SaveChanges, so the save runs with change
                    // detection enabled.
                    DataServiceUnitOfWork.Configuration.AutoDetectChangesEnabled = true;

                    SaveChanges();
                }
                finally
                {
                    ApplicationSettingsHelper.ExecutePreSaveOperations = true;
                }
            }
        }

        private void ImportVendor(VendorImportModel model)
        {
            // Called once per list entry with true as the second argument. The save follows in
            // ImportVendors after the whole list.
            AddUpdateVendorService.AddUpdateVendor(model, true);
        }
    }
}
