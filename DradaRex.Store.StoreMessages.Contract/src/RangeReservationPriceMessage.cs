/*
 * Outbound message carrying a reservation price and a web price.
 */
using DradaRex.Common.AxisMessages.Contract;

namespace DradaRex.Store.StoreMessages.Contract.Messages
{
    public class RangeReservationPriceMessage : AxisStoreOutboundMessage
    {
        public decimal Price { get; set; }
        public decimal WebPrice { get; set; }
        
        public override string ToString()
        {
            // Decimals are formatted with the current culture, so 12.5 may appear as 12.5 or 12,5.
            return string.Format("Price:{0}; WebPrice:{1} {2}",
                Price,
                WebPrice,
                base.ToString());
        }
    }
}
