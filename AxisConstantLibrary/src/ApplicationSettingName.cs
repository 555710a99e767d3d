/*
 * String constants used as keys for looking up application settings by name.
 */
namespace AxisConstantLibrary
{
    public static class ApplicationSettingName
    {
        // Azure to DorveTro
        public const string AZURE_DOWNLOAD_PEEK_INTERVAL = "AzureDownloadPeekInterval";
        /// <summary>
        /// The stored key is the string value, not the constant's identifier.
        /// </summary>
        public const string AZURE_DOWNLOAD_BATCH_SIZE = "AzureDownloadBatchSize";

        // General
        public const string IS_HQSTORE = "IsHQStore";
    }
}
