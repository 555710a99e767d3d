/*
 * Carries a single reservation price as a decimal.
 */
namespace UIModels.DataSync
{
    public class RangeReservationPriceMessageRequest
    {
        public decimal Price { get; set; }
    }
}
