/*
 * Stand-in for the hub NotificationHub of the SignalR notification server, which is not in the tree.
 * Its groups are message types, named as the clients send a System.Type (its assembly-qualified
 * name): JoinGroup and LeaveGroup put the caller in or out of one, SendNotification pushes the
 * container as "NotificationMessage" to the group of its MessageType, and GetActiveSubscribersCount
 * answers the caller with "ActiveSubscribersCount", the number of connections in that group.
 */
using System.Threading.Tasks;
using Microsoft.AspNet.SignalR;
using Microsoft.AspNet.SignalR.Hubs;
using Newtonsoft.Json.Linq;

namespace Axis.SignalR.Server
{
    [HubName("NotificationHub")]
    public class NotificationHub : Hub
    {
        private readonly GroupMembers _members;

        public NotificationHub(GroupMembers members)
        {
            _members = members;
        }

        /// <summary>
        /// The container is passed on as it came: {MessageType, Body}.
        /// </summary>
        public Task SendNotification(JObject messageContainer)
        {
            return Clients.Group((string)messageContainer["MessageType"]).NotificationMessage(messageContainer);
        }

        public Task JoinGroup(string messageType)
        {
            _members.Join(messageType, Context.ConnectionId);
            return Groups.Add(Context.ConnectionId, messageType);
        }

        public Task LeaveGroup(string messageType)
        {
            _members.Leave(messageType, Context.ConnectionId);
            return Groups.Remove(Context.ConnectionId, messageType);
        }

        public Task GetActiveSubscribersCount(string messageType)
        {
            return Clients.Caller.ActiveSubscribersCount(_members.Count(messageType));
        }

        public override Task OnDisconnected(bool stopCalled)
        {
            _members.LeaveAll(Context.ConnectionId);
            return base.OnDisconnected(stopCalled);
        }
    }
}
