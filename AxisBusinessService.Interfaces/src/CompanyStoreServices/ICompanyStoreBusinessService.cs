using AxisCommonModel;
using TALLARIO.DataLayer;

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

        /// <summary>
        /// Loads the installed store's company and store ids into the application settings.
        /// </summary>
        void SetCompanyStoreAppSettings();

        /// <summary>
        /// Gets the company of the current store.
        /// </summary>
        Company GetCompany();

        /// <summary>
        /// Gets the current store's address on one line.
        /// </summary>
        string GetCompanyStoreAddress();

        /// <summary>
        /// Get CompanyStore State
        /// </summary>
        string GetCompanyStoreAddressState();

        string GetCompanyName(int companyStoreId);

        void SaveCompanyStoreDetails(CompanyStoreModel companyStoreModel);

        string GetStoreKeyByVendorId(int? vendorId);

        string GetCompanyStoreBasePath();
    }
}
