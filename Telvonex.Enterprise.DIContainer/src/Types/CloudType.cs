namespace Axis.Enterprise.DIContainer.Types
{
    /// <summary>
    /// Regsiter Cloud Provider Type 
    /// Add New Provider type
    /// </summary>
    public static class CloudType
    {
        /// <summary>
        /// Used as a registration name; lookups must pass this exact string.
        /// </summary>
        public const string AZURE = "Azure";
    }
}
