using TALLARIO.DataLayer;

namespace AxisDataConversion.Interfaces.PurchaseOrderConversion
{
    /// <summary>
    /// Converts a purchase order to the vendor's text format.
    /// </summary>
    public interface IPurchaseOrderEntityConverter
    {
        /// <summary>
        /// Gives the purchase order as the vendor's order text.
        /// </summary>
        string ConvertToExternalFormat(PurchaseOrder purchaseOrder);
    }
}
