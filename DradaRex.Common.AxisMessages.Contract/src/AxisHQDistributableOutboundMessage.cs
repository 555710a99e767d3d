/*
 * Empty abstract marker subclass of the HQ outbound message; adds no members.
 */
namespace DradaRex.Common.AxisMessages.Contract
{
    public abstract class AxisHQDistributableOutboundMessage : AxisHQOutboundMessage
    {
    }
}
