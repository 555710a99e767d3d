/*
 * Name of the tax type used for web orders.
 */
namespace Axis.Shared.Common.Constants
{
    public static class TaxRateType
    {
        public const string WebTaxType = "Web Order Tax";
    }
}
