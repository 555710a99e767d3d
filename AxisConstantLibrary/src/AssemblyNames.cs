/*
 * Holds the heartbeat plugin's assembly name as a compile-time string constant.
 */
namespace AxisConstantLibrary
{
    public static class AssemblyNames
    {
        public const string SERVICECONTROL_HEARTBEAT = "Axis.Plugin.HeartBeat";
    }
}
