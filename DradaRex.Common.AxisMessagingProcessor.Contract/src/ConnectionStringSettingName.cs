namespace DradaRex.Common.AxisMessagingProcessor.Contract
{
    /// <summary>
    /// Names of the connectionStrings entries the messaging parts read.
    /// </summary>
    public static class ConnectionStringSettingName
    {
        /// <summary>
        /// The database that holds the message queues of the service bus transport.
        /// </summary>
        public const string NServiceBusTransport = "NServiceBus/Transport";
    }
}
