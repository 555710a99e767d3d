using AxisCommonModel;

namespace UIRequestProcessorService.Interfaces
{
    /// <summary>
    /// The screens' way to the details of the store the application runs for.
    /// </summary>
    public interface ICompanyStoreRequestProcessorService
    {
        CompanyStoreModel GetCompanyStoreDetails();
    }
}
