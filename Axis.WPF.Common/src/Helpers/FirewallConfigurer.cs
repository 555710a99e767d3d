/*
 * Turns on a named Windows Firewall rule group for one profile through the firewall policy COM
 * object, only when the profile's indexed policy value is true and the group is still off.
 */
using System;
using NetFwTypeLib;

namespace Axis.WPF.Common.Helpers
{
    public static class FirewallConfigurer
    {
        public static void EnabledWindowsFirewallExceptionStatus(NetFwTypeLib.NET_FW_PROFILE_TYPE2_ profileType, string name)
        {
            INetFwPolicy2 policy = (INetFwPolicy2)Activator.CreateInstance(Type.GetTypeFromProgID("HNetCfg.FwPolicy2"));
            if (policy[profileType] && !policy.IsRuleGroupEnabled((int)profileType, name))
            {
                policy.EnableRuleGroup((int)profileType, name, true);
            }
            return;
        }
    }
}
