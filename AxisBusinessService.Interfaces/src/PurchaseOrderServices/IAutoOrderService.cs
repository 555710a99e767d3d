using System.Collections.Generic;
using AxisBusinessService.Model.ProductServices;

namespace AxisBusinessService.Interfaces.PurchaseOrderServices
{
    /// <summary>
    /// Runs the automatic ordering: recommendations from minimums and maximums, purchase orders from
    /// them, and their electronic submission.
    /// </summary>
    public interface IAutoOrderService
    {
        /// <summary>
        /// Calls DataModel to Create Recommendations for all applicable products (inventory levels below max, replenishable, etc).
        /// </summary>
        ICollection<ReplenishmentRecommendation> CreateRecommendedReplenishments();
    }
}
