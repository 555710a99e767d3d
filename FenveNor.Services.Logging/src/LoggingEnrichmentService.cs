/*
 * Serilog enricher that stamps each log event with context values read from an IEnrichmentProvider
 * at write time. LogConfigurator attaches it to keyed loggers and also passes
 * GetEnrichmentProperties to the table sink as column names, so that list and the properties
 * written in Enrich must keep the same names.
 */
using FenveNor.Services.Core.Logging;
using Serilog.Core;
using Serilog.Events;

namespace FenveNor.Services.Logging
{
   internal class LoggingEnrichmentService : ILogEventEnricher
   {
      private readonly IEnrichmentProvider _enrichmentProvider;

      internal LoggingEnrichmentService(IEnrichmentProvider encrichmentProvider)
      {
         this._enrichmentProvider = encrichmentProvider;
      }

      internal static string[] GetEnrichmentProperties()
      {
         return new[]
         {
            nameof(EnrichmentModel.CompanyId),
            nameof(EnrichmentModel.StoreId),
            nameof(EnrichmentModel.EmployeeId),
            nameof(EnrichmentModel.SessionId),
            nameof(EnrichmentModel.ApplicationName),
            nameof(EnrichmentModel.MachineName)
         };
      }

      public void Enrich(LogEvent logEvent, ILogEventPropertyFactory propertyFactory)
      {
         EnrichmentModel model = null;

         // Any exception from the provider is swallowed, so a failing lookup never stops an event
         // from being logged; the event is simply left unenriched.
         try
         {
            model = _enrichmentProvider.GetEnrichedProperties();
         }
         catch
         { }

         // With no model, the event keeps only the properties it already had.
         if (model == null)
         {
            return;
         }

         AddLogEventProperty(logEvent, propertyFactory, nameof(EnrichmentModel.CompanyId), model.CompanyId);
         AddLogEventProperty(logEvent, propertyFactory, nameof(EnrichmentModel.StoreId), model.StoreId);
         AddLogEventProperty(logEvent, propertyFactory, nameof(EnrichmentModel.EmployeeId), model.EmployeeId);
         AddLogEventProperty(logEvent, propertyFactory, nameof(EnrichmentModel.ApplicationName), model.ApplicationName);
         AddLogEventProperty(logEvent, propertyFactory, nameof(EnrichmentModel.MachineName), model.MachineName);
         AddLogEventProperty(logEvent, propertyFactory, nameof(EnrichmentModel.SessionId), model.SessionId);
      }

      private void AddLogEventProperty(LogEvent logEvent, ILogEventPropertyFactory propertyFactory,
         string propertyName, object propertyValue)
      {
         var property = propertyFactory.CreateProperty(propertyName, propertyValue);
         // AddOrUpdate replaces any property of the same name, so these values override ones
         // captured from the message template.
         logEvent.AddOrUpdateProperty(property);
      }
   }
}
