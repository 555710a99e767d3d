namespace Axis.Enterprise.DIContainer.Types
{
    /// <summary>
    /// Register Cloud Storage Queue
    /// </summary>
    public static class DataSyncQueueType
    {
        /// <summary>
        /// Registration name for the storage queue; must match at registration and lookup.
        /// </summary>
        public const string AZURE_STORAGE_QUEUE = "AzureStoreQueue";
    }
}
