/*
 * Context values that IEnrichmentProvider returns: ids plus machine and application names.
 */
namespace FenveNor.Services.Core.Logging
{
    public class EnrichmentModel
    {
        public int CompanyId { get; set; }

        public int StoreId { get; set; }

        /// <summary>
        /// Nullable so an absent employee differs from id 0; SessionId likewise.
        /// </summary>
        public int? EmployeeId { get; set; }

        public int? SessionId { get; set; }

        public string MachineName { get; set; }

        public string ApplicationName { get; set; }
    }
}
