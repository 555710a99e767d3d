/*
 * Passes the optional vendor id straight to the vendor reorder report data service inside a data
 * access handle and returns its list unchanged.
 */
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.ReportServices;
using AxisCommonModel.Product;
using AxisDataService.Interfaces.ReportServices;
using LinqKit;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using AxisBusinessService.Model.Report;

namespace AxisBusinessService.Implementation.ReportServices
{
    /// <summary>
    /// Exported through MEF as IVendorReorderReportBusinessService with NonShared creation, so each
    /// import gets a new instance.
    /// </summary>
    [Export(typeof(IVendorReorderReportBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class VendorReorderReportBusinessService : BusinessServiceBase, IVendorReorderReportBusinessService
    {
        public List<VendorReorderModel> GetVendorReorderReport(int? vendorId)
        {
            using (ServiceDataAccessHandle)
            {
               
                // A null vendorId is handed on as is, and how it filters is decided by the data
                // service.
                return DataServiceUnitOfWork.ResolveDataService<IVendorReorderReportDataService>().GetVendorReorderReport(vendorId);
                
            }
        }
    }

}
