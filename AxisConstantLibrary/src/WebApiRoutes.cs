using System.Linq;

namespace AxisConstantLibrary
{
    /// <summary>
    /// Routes of the Web Api methods
    /// </summary>
    public static class WebApiRoutes
    {
        /// <summary>
        /// A route prefix. The trailing slash lets a method name be appended directly.
        /// </summary>
        public const string ACCOUNT = "api/Account/";

        /// <summary>
        /// Token issuer method
        /// </summary>
        public const string LOGIN = "token";

        /// <summary>
        /// Web API method for Gift Card Inquiry
        /// </summary>
        public const string GET_GIFT_CARD  = "api/GiftCard";

        /// <summary>
        /// Web API get to get the list of inactive stores
        /// </summary>
        public const string DATA_SYNC_INACTIVESTORES_BY_COMPANYID= "api/ServiceControl/GetInactiveStores";

        /// <summary>
        /// Route for a UPC-based inventory information lookup across stores.
        /// </summary>
        public const string STORES_INVENTORY_INFORMATION_BY_UPC = "api/InventoryInformation";
        /// <summary>
        /// Web API to retrieve list of azure message failed messages from cloud storage
        /// </summary>
        public const string AZURE_FAILED_MESSAGES_RETRIEVE = "api/FailedMessages/GetFailedMessages";
        /// <summary>
        /// The failed-message routes come in pairs: store versus HQ, and unresolved versus
        /// archived.
        /// </summary>
        public const string AZURE_ARCHIVED_FAILED_MESSAGES_RETRIEVE = "api/FailedMessages/GetArchivedFailedMessages";
        public const string AZURE_HQ_FAILED_MESSAGES_RETRIEVE = "api/FailedMessages/GetHQFailedMessages";
        public const string AZURE_HQ_ARCHIVED_FAILED_MESSAGES_RETRIEVE = "api/FailedMessages/GetHQArchivedFailedMessages";
        /// <summary>
        /// Route for fetching the body of one failed message.
        /// </summary>
        public const string RETRIEVE_MESSAGE_BODY = "api/FailedMessages/GetMessageBody";
        /// <summary>
        /// Retry and archive act on failed messages. These routes parallel the ServiceControl
        /// errors routes.
        /// </summary>
        public const string AZURE_RETRY_FAILED_MESSAGES = "api/FailedMessages/RetryFailedMessages";
        public const string AZURE_ARCHIVE_FAILED_MESSAGES = "api/FailedMessages/ArchiveFailedMessages";
    }
}
