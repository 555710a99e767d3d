/*
 * Part of the stand-in for the SignalR notification server (not in the tree): the connections in
 * each group, which SignalR 2 does not tell, kept for GetActiveSubscribersCount.
 */
using System.Collections.Generic;
using System.Linq;

namespace Axis.SignalR.Server
{
    public class GroupMembers
    {
        private readonly Dictionary<string, HashSet<string>> _groups = new Dictionary<string, HashSet<string>>();

        public void Join(string group, string connectionId)
        {
            lock (_groups)
            {
                HashSet<string> members;
                if (!_groups.TryGetValue(group, out members))
                {
                    _groups[group] = members = new HashSet<string>();
                }
                members.Add(connectionId);
            }
        }

        public void Leave(string group, string connectionId)
        {
            lock (_groups)
            {
                HashSet<string> members;
                if (_groups.TryGetValue(group, out members))
                {
                    members.Remove(connectionId);
                }
            }
        }

        public void LeaveAll(string connectionId)
        {
            lock (_groups)
            {
                foreach (var members in _groups.Values)
                {
                    members.Remove(connectionId);
                }
            }
        }

        public int Count(string group)
        {
            lock (_groups)
            {
                HashSet<string> members;
                return _groups.TryGetValue(group, out members) ? members.Count : 0;
            }
        }
    }
}
