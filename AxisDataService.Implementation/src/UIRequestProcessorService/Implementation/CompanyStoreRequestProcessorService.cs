/*
 * Has one call: GetCompanyStoreDetails returns whatever the business service given at construction
 * returns, with nothing cached or changed on the way.
 */
using System.ComponentModel.Composition;
using AxisBusinessService.Interfaces.CompanyStoreServices;
using AxisCommonModel;
using UIRequestProcessorService.Interfaces;

namespace UIRequestProcessorService.Implementation
{
    /// <summary>
    /// Hands the screens' store requests on to the company store business service.
    /// </summary>
    [Export(typeof(ICompanyStoreRequestProcessorService))]
    public class CompanyStoreRequestProcessorService : ICompanyStoreRequestProcessorService
    {
        private readonly ICompanyStoreBusinessService _companyStoreBusinessService;

        /// <summary>
        /// No PartCreationPolicy is set, so MEF's default Any policy applies and the importer
        /// decides whether instances are shared.
        /// </summary>
        [ImportingConstructor]
        public CompanyStoreRequestProcessorService(ICompanyStoreBusinessService companyStoreBusinessService)
        {
            _companyStoreBusinessService = companyStoreBusinessService;
        }

        public CompanyStoreModel GetCompanyStoreDetails()
        {
            return _companyStoreBusinessService.GetCompanyStoreDetails();
        }
    }
}
