/*
 * Fluent entry point for logging setup: ConfigureLogger creates a LogConfigurator, and each
 * extension stores one provider on it and returns it for chaining. The providers are kept in
 * static state, so a later call replaces the earlier provider, and the chain should run before any
 * logger is requested.
 */
using FenveNor.Services.Core.Logging;

namespace FenveNor.Services.Logging
{
   public static class LoggingServiceConfiguration
   {
      public static LogConfigurator ConfigureLogger()
      {
         return new LogConfigurator();
      }

      public static LogConfigurator ConfigureFileLogger(this LogConfigurator logConfigurator,
         IFileSinkConfigurationProvider provider)
      {
         logConfigurator.UseFileSink(provider);
         return logConfigurator;
      }

      public static LogConfigurator ConfigureAzureTableStorageLogger(
         this LogConfigurator logConfigurator,
         IAzureTableStorageSinkConfigurationProvider provider)
      {
         logConfigurator.UseAzureTableStorageSink(provider);
         return logConfigurator;
      }

      public static LogConfigurator ConfigureEnricher(this LogConfigurator logConfigurator,
         IEnrichmentProvider provider)
      {
         logConfigurator.UseEnrichmentProvider(provider);
         return logConfigurator;
      }
   }
}
