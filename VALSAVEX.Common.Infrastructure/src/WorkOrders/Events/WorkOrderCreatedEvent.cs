/*
 * Prism pub/sub event type whose published payload is a long value.
 */
using Prism.Events;

namespace VALSAVEX.Common.Infrastructure.WorkOrders.Events
{
    public class WorkOrderCreatedEvent : PubSubEvent<long>
    {
    }
}
