/*
 * Outbound message naming one attribute, set through its only constructor; it has the same shape
 * as AddRequiredAttribute.
 */
using DradaRex.Common.AxisMessages.Contract;

namespace DradaRex.Store.StoreMessages.Contract.Messages
{
    public class RemoveRequiredAttribute : AxisStoreDistributableOutboundMessage
    {
        public RemoveRequiredAttribute(string attrName)
        {
            AttributeName = attrName;
        }

        public string AttributeName { get; set; }
    }
}
