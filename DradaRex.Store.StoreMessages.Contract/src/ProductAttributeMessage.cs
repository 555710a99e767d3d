/*
 * Outbound message listing attributes to remove, by name, and attributes to add, as name-value
 * pairs; the constructor starts both lists empty.
 */
using DradaRex.Common.AxisMessages.Contract;
using System.Collections.Generic;

namespace DradaRex.Store.StoreMessages.Contract.Messages
{
    public class ProductAttributeMessage : AxisStoreDistributableOutboundMessage
    {
        public ProductAttributeMessage()
        {
            RemoveProductAttributeList = new List<RemoveProductAttribute>();
            NewProductAttributeList = new List<AddProductAttribute>();
        }

        public List<RemoveProductAttribute> RemoveProductAttributeList { get; set; }
        public List<AddProductAttribute> NewProductAttributeList { get; set; }
    }

    /// <summary>
    /// Needs only the name, while AddProductAttribute takes both name and value through its
    /// constructor.
    /// </summary>
    public class RemoveProductAttribute
    {
        public string AttributeName { get; set; }
    }
}
