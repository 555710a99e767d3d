/*
 * Abstract base for HQ outbound messages, adding only a string Identifier to AxisMessage.
 */
namespace DradaRex.Common.AxisMessages.Contract
{
    public abstract class AxisHQOutboundMessage : AxisMessage
    {
        public string Identifier { get; set; }
    }
}
