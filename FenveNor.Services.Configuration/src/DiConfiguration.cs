/*
 * Registers both settings services as transient and returns the same service so registrations can
 * be chained.
 */
using FenveNor.Services.Core.Configuration;
using FenveNor.Services.Core.DI;

namespace FenveNor.Services.Configuration
{
    public static class DiConfiguration
    {
        public static IDiService RegisterConfigurationSettings(this IDiService diService)
        {
            // Transient instances still share data, because both classes keep their values in
            // static fields.
            diService.AddTransient<ICompanyStoreSettings, CompanyStoreSettings>();
            diService.AddTransient<IEmployeeSettings, EmployeeSettings>();
            return diService;
        }
    }
}
