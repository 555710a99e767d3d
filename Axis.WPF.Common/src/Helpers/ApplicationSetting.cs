/*
 * The names under which ApplicationSettingsHelper keeps each app-wide setting in the application
 * properties; ROOT_PRODUCT_IMAGE_URL and BATCH_SIZE are also appSettings keys of the config file.
 */
namespace Axis.WPF.Common.Helpers
{
    public static class ApplicationSetting
    {
        /// <summary>
        /// DeploymentUpdates reads the shared path back under this same name.
        /// </summary>
        public const string SHAREDPATH = "SharedPath";
        public const string MULTISTORE = "MultiStore";
        public const string PREMIUMCUSTOMER = "PremiumCustomer";
        public const string ISELEVATEDPERMISSIONS = "IsElevatedPermissions";
        public const string COMMAND_TIMEOUT_SECONDS = "CommandTimeoutSeconds";
        public const string AUTOORDER_STATUS = "AutoOrderStatus";
        public const string ISAPIENABLED = "IsApiEnabled";
        public const string ROOT_PRODUCT_IMAGE_URL = "ROOT_PRODUCT_IMAGE_URL";
        public const string MANAGER_ID = "ManagerId";
        public const string BATCH_SIZE = "BatchSize";
    }
}
