using System.Collections.Generic;
using AxisCommonModel;

namespace AxisBusinessService.Interfaces.PurchaseOrderServices
{
    /// <summary>
    /// Splits an acknowledged purchase order by shipping.
    /// </summary>
    public interface ISplitOrderAcknowledgementByShipping
    {
        /// <summary>
        /// Replaces the acknowledged order with one order per ship-from and ship-via pair and
        /// returns their ids.
        /// </summary>
        IList<long> SplitOrderAcknowledgement(OrderAcknowledgement ack);
    }
}
