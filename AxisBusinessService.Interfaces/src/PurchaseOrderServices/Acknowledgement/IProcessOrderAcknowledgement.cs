using AxisCommonModel;

namespace AxisBusinessService.Interfaces.PurchaseOrderServices.Acknowledgement
{
    /// <summary>
    /// Applies a vendor's acknowledgement to its purchase order.
    /// </summary>
    public interface IProcessOrderAcknowledgement
    {
        /// <summary>
        /// Splits the order by shipping, sets the acknowledged quantities and costs, and relinks
        /// or unlinks its special orders.
        /// </summary>
        void ProcessAcknowledgement(OrderAcknowledgement acknowledgement);
    }
}
