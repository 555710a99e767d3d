using System.Collections.Generic;
using AxisBusinessService.Model.GearfireApi;
using AxisCommonModel;
using TALLARIO.DataLayer;

namespace AxisDataConversion.Interfaces.OrderAcknowledgementConversion
{
    /// <summary>
    /// Converts a Gearfire API acknowledgement to internal acknowledgements.
    /// </summary>
    public interface IGearfireAcknowledgementConverter
    {
        /// <summary>
        /// Converts the acknowledged distributor orders.
        /// </summary>
        List<OrderAcknowledgement> ConvertToInternalFormat(GearfireGetAcknowledgementResult distributorOrder, Vendor gearfireVendor);
    }
}
