using AxisCommonModel;

namespace AxisBusinessService.Interfaces.CompanyStoreServices
{
    /// <summary>
    /// Business service over the company store the application runs for.
    /// </summary>
    public interface ICompanyStoreBusinessService
    {
        /// <summary>
        /// Gets the details of the store the application is configured for.
        /// </summary>
        CompanyStoreModel GetCompanyStoreDetails();

        /// <summary>
        /// Gets the store flagged as installed.
        /// </summary>
        CompanyStoreModel GetCompanyStore();
    }
}
