/*
 * Pairs an inventory group product ID with a loss or gain reason given as text.
 */
namespace AxisBusinessService.InventoryManagement.Model
{
    public class UpdateLossGainReasonRequest
    {
        public long InventoryGroupProductID { get; set; }
        public string LossGainReason { get; set; }
    }
}
