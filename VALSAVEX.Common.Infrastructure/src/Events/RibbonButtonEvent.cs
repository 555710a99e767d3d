/*
 * Defines a Prism pub-sub event whose payload is a single string.
 */
using Prism.Events;

namespace VALSAVEX.Common.Infrastructure.Events
{
    public class RibbonButtonEvent : PubSubEvent<string> 
    {
    }
}
