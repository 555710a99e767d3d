/*
 * Read-only view of the current company and store: ids, key, display names and a database version
 * string.
 */
using FenveNor.Services.Core.DI;

namespace FenveNor.Services.Core.Configuration
{
    public interface ICompanyStoreSettings
    {
        int CompanyId { get; }
        int StoreId { get; }
        string StoreKey { get; }

        string CompanyName { get; }
        string StoreName { get; }

        string DbVersion { get; }
    }
}
