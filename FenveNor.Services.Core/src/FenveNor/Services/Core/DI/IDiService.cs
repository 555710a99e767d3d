/*
 * Resolves instances by type and registers transient types; both AddTransient overloads return
 * IDiService so registrations can chain.
 */
using FenveNor.Services.Core.Configuration;
using FenveNor.Services.Core.Logging;

namespace FenveNor.Services.Core.DI
{
    public interface IDiService
    {
        TServiceType GetInstance<TServiceType>();

        IDiService AddTransient<TService, TImplementation>() where TService : class where TImplementation : class, TService;

        IDiService AddTransient<TImplementation>() where TImplementation : class;
    }
}
