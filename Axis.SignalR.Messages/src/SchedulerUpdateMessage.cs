/*
 * An IMessage carrying only the name of a scheduler job.
 */
namespace Axis.SignalR.Messages
{
    public class SchedulerUpdateMessage : IMessage
    {
        public string JobName { get; set; }
    }
}
