/*
 * Names of the configuration keys for the data-sync bus endpoint name and heartbeat host.
 */
namespace AxisConstantLibrary
{
    public static class DataSyncConfigurationKey
    {
        public const string ENDPOINT_NAME = "NServiceBusEndpointName";
        public const string HOST_NAME_FOR_HEARTBEAT = "HeartbeatHostName";
    }
}
