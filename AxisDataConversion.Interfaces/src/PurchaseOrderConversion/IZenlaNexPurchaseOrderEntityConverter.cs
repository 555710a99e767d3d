using OrderImporter;
using TALLARIO.DataLayer;

namespace AxisDataConversion.Interfaces.PurchaseOrderConversion
{
    /// <summary>
    /// Converts a purchase order to the vendor web service's order.
    /// </summary>
    public interface IZenlaNexPurchaseOrderEntityConverter
    {
        /// <summary>
        /// Gives the purchase order as a web-service order.
        /// </summary>
        Order ConvertToZenlaNexFormat(PurchaseOrder purchaseOrder);
    }
}
