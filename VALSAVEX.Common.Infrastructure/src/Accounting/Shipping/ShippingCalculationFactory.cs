/*
 * Supplies an IShipping implementation, returning a new EqualSplitCalculator instance on each
 * call.
 */
using VALSAVEX.Common.Infrastructure.Interfaces.Shipping;

namespace VALSAVEX.Common.Infrastructure.Accounting.Shipping
{
    public static class ShippingCalculationFactory
    {
        public static IShipping Create()
        {
            return new ShippingCalculators.EqualSplitCalculator();
        }
    }

}
