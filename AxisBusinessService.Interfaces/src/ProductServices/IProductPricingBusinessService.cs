using AxisBaseBusinessService.Interfaces;
using AxisCommonModel.Product;

namespace AxisBusinessService.Interfaces.ProductServices
{
    /// <summary>
    /// Updates a received product's price, cost and quantities, step by step: SetRequest first,
    /// Complete last.
    /// </summary>
    public interface IProductPricingBusinessService : IBusinessService
    {
        /// <summary>
        /// Loads the products of the request; must come first.
        /// </summary>
        IProductPricingBusinessService SetRequest(ProductPricingRequest request);

        IProductPricingBusinessService SetProductPriceAndCost();

        IProductPricingBusinessService SetQtyOnOrder();

        IProductPricingBusinessService SetPhysicalQoH();

        /// <summary>
        /// Moves the average cost from the old cost to the request's new cost.
        /// </summary>
        IProductPricingBusinessService AdjustAverageCost(decimal oldCost);

        /// <summary>
        /// Saves the changes and ends the chain.
        /// </summary>
        void Complete();
    }
}
