/*
 * Outbound message for a class type, optionally carrying a ProductMessage with it.
 */
using DradaRex.Common.AxisMessages.Contract;
using System;

namespace DradaRex.Store.StoreMessages.Contract.Messages
{
    public class ClassTypeMessage : AxisStoreDistributableOutboundMessage
    {
        public Guid ClassTypeID { get; set; }
        public string ClassTypeName { get; set; }
        public bool Active { get; set; }
        public int? OriginatingStoreId { get; set; }
        public ProductMessage Product { get; set; }

        /// <summary>
        /// Product may be null here; it is then written as an empty value.
        /// </summary>
        public override string ToString()
        {
            // Product?.ToString() calls ProductMessage.ToString, which reads CommonData itself. A
            // Product that is set but has a null CommonData therefore still throws here.
            return string.Format("ClassTypeID:{0:D}; ClassTypeName:{1}; Active:{2}; product:{3}; {4}",
                ClassTypeID,
                ClassTypeName,
                Active,
                Product?.ToString(),
                base.ToString());
        }
    }
}
