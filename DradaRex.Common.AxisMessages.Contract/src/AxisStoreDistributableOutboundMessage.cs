/*
 * Empty abstract marker subclass of the store outbound message; adds no members.
 */
namespace DradaRex.Common.AxisMessages.Contract
{
    public abstract class AxisStoreDistributableOutboundMessage : AxisStoreOutboundMessage
    {
    }
}
