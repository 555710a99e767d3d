using AxisCommonModel;

namespace AxisReports.RequestProcessorService.Interfaces
{
    /// <summary>
    /// Supplies the company and store details printed in report headers.
    /// </summary>
    public interface ICompanyReportProcessorService
    {
        /// <summary>
        /// Gets the current company and store names.
        /// </summary>
        CompanyStoreModel GetCompanyDetails();
    }
}
