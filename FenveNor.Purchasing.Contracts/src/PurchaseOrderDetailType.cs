namespace FenveNor.Purchasing.Contracts.Enumerations
{
    /// <summary>
    /// The kind of a purchase order line, as PurchaseOrderDetail.PODetailType stores it.
    /// </summary>
    public enum PurchaseOrderDetailType : short
    {
        /// <summary>
        /// A line of goods for stock: the kind every line has unless its creator sets another
        /// (lines a user, an import, an acknowledgement or a back order adds). Receiving it
        /// lowers the product's quantity on order.
        /// </summary>
        InventoryItem = 0
    }
}
