/*
 * Registers LoggingService as the transient ILoggingService implementation and returns the same
 * container, so registrations can be chained.
 */
using FenveNor.Services.Core.DI;
using FenveNor.Services.Core.Logging;

namespace FenveNor.Services.Logging
{
   public static class DiConfiguration
   {
      public static IDiService RegisterLoggingService(this IDiService diService)
      {
         diService.AddTransient<ILoggingService, LoggingService>();
         return diService;
      }
   }
}
