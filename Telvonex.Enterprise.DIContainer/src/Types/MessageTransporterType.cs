/*
 * Constant string names for message transporters; the three values differ, so each can serve as a
 * distinct registration name.
 */
namespace Axis.Enterprise.DIContainer.Types
{
    /// <summary>
    /// Message Transporter Names
    /// </summary>
    public static class MessageTransporterType
    {
        public const string POS_DESKTOP_STORE_SERVER = "POSDesktopToStoreServer";
        public const string STORE_SERVER_CLOUD = "StoreServerToCloud";
        public const string HQAPP_COMPANY_QUEUE = "HQAppCompanyQueue";
    }
}
