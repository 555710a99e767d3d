/*
 * Two endpoint configuration names for the POS admin service client.
 */
namespace AxisConstantLibrary
{
    public static class EndpointConfigurationName
    {
        public const string POS_ADMIN = "POSAdminService";
        public const string POS_ADMIN_ALT = "BasicHttpBinding_IService1";
    }
}
