/*
 * Store outbound message base that adds Identifier, which ToString writes before the store and
 * company fields.
 */
namespace DradaRex.Common.AxisMessages.Contract
{
    public abstract class AxisStoreOutboundMessage : AxisStoreMessage
    {
        public string Identifier { get; set; }

        public override string ToString()
        {
            return string.Format("Identifier:{0}; {1}", Identifier, base.ToString());
        }
    }
}
