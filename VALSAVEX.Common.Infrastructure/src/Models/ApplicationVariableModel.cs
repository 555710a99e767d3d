namespace VALSAVEX.Common.Infrastructure.Models
{
    /// <summary>
    /// Values of the running application that the sign-in records carry.
    /// </summary>
    public static class ApplicationVariableModel
    {
        /// <summary>
        /// The ApplicationSession row of this run of the application; null until the application
        /// has recorded its session.
        /// </summary>
        public static int? SessionID { get; set; }
    }
}
