/*
 * Pairs a product and vendor with a suggested order quantity and the kind of recommendation.
 */
namespace AxisBusinessService.Model.ProductServices
{
    public class ReplenishmentRecommendation
    {
        public long ProductID { get; set; }

        public int RecommendedAmountToOrder { get; set; }

        public int VendorID { get; set; }

        public ReplenishmentRecommendationType RecommendationType { get; set; }

    }
}
