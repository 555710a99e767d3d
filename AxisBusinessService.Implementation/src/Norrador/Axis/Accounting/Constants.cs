namespace Norrador.Axis.Accounting
{
    /// <summary>
    /// String fragments used when handling connection strings; only the literal text is fixed here.
    /// </summary>
    public class Constants
    {

        /// <summary>
        /// The connection string value, to be used in a regular expression
        /// </summary>
        public const string ConnectionStringValue = "connection string=\"";

        /// <summary>
        /// The bad connection string value
        /// </summary>
        public const string BadConnectionStringValue = "metadata";
    }
}
