/*
 * Relative routes for the service-control API: endpoints, failed and archived messages, a message
 * body, and the retry and archive actions. MESSAGE_BODY_ROUTE needs String.Format to put the
 * message id into {0}.
 */
namespace AxisConstantLibrary
{
    public static class ServiceControlApiRoute
    {
        public const string ENDPOINTS_ROUTE = "endpoints";
        public const string FAILED_MESSAGES_ROUTE = "errors?status=unresolved";
        public const string ARCHIVED_MESSAGES_ROUTE = "errors?status=archived";
        public const string MESSAGE_BODY_ROUTE = "messages/{0}/body";
        public const string RETRY_FAILED_MESSAGE_ROUTE = "errors/retry";
        public const string ARCHIVE_FAILED_MESSAGE_ROUTE = "errors/archive";
    }
}
