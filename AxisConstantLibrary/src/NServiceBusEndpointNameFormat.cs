/*
 * Holds colon-separated endpoint name templates; the store ones take two arguments and the HQ ones
 * take one.
 */
namespace AxisConstantLibrary
{
    public class NServiceBusEndpointNameFormat
    {
        public const string STOREMESSAGEPROCESSOR = "StoreMessageProcessor:{0}:{1}";
        public const string HQWEBAPPENDPOINT = "HQWebApp:{0}";
        public const string HQMESSAGEPROCESSOR = "HQMessageProcessor:{0}";
        public const string STOREMESSAGEDOWNLOADER = "StoreMessageDownloader:{0}:{1}";
    }
}
