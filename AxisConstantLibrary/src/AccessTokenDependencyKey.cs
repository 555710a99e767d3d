/*
 * Names two access token dependency keys as string constants, one per web API.
 */
namespace AxisConstantLibrary
{
    public class AccessTokenDependencyKey
    {
        public const string MULTISTORE_WEBAPI = "AccessTokenMultiStoreWebApi";
        public const string PARTICULAR_SERVICECONTROL_API = "AccessTokenParticularServiceControlApi"; 
    }
}
