using System.ComponentModel.Composition;
using AxisBusinessService.Interfaces.CompanyStoreServices;
using AxisCommonModel;
using AxisReports.RequestProcessorService.Interfaces;

namespace AxisReports.RequestProcessorService.Implementation
{
    /// <summary>
    /// Hands the report headers' request for the company and store names on to the company store
    /// business service.
    /// </summary>
    [Export(typeof(ICompanyReportProcessorService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class CompanyReportProcessorService : ICompanyReportProcessorService
    {
        private readonly ICompanyStoreBusinessService _companyStoreBusinessService;

        [ImportingConstructor]
        public CompanyReportProcessorService(ICompanyStoreBusinessService companyStoreBusinessService)
        {
            _companyStoreBusinessService = companyStoreBusinessService;
        }

        public CompanyStoreModel GetCompanyDetails()
        {
            return _companyStoreBusinessService.GetCompanyStoreDetails();
        }
    }
}
