/*
 * Supplies the enrichment properties for log entries: company and store id from the settings
 * helper, a fixed application name and the machine name. It is exported as IEnrichmentProvider so
 * the composition container can supply it to lookups of that interface.
 */
using System;
using System.ComponentModel.Composition;
using FenveNor.Services.Core.Logging;
using Axis.Shared.Interfaces;

namespace Axis.Scheduler.Core
{
    [Export(typeof(IEnrichmentProvider))]
    public class LogEnrichmentProvider : IEnrichmentProvider
    {
        private readonly IApplicationSettingsHelper _applicationSettingsHelper;

        [ImportingConstructor]
        public LogEnrichmentProvider(IApplicationSettingsHelper applicationSettingsHelper)
        {
            _applicationSettingsHelper = applicationSettingsHelper;
        }

        public EnrichmentModel GetEnrichedProperties()
        {
            // Ids are read from the helper on each call rather than stored.
            return new EnrichmentModel
            {
                CompanyId = _applicationSettingsHelper.GetCompanyId(),
                StoreId = _applicationSettingsHelper.GetStoreId(),
                ApplicationName = "Scheduler",
                MachineName = Environment.MachineName
            };
        }
    }
}
