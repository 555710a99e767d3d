/*
 * Supplies the EnrichmentModel of context values, taking no arguments from the caller.
 */
namespace FenveNor.Services.Core.Logging
{
    public interface IEnrichmentProvider
    {
        EnrichmentModel GetEnrichedProperties();
    }
}
