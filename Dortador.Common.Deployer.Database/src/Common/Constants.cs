/*
 * Holds format strings and names used elsewhere: a query that reads a DAC instance's type_version
 * from dbo.sysdac_instances for a given database, formats for DAC service and progress messages,
 * the msdb database name, a directory key and two exception messages.
 */
namespace Dortador.Common.Deployer.Database.Common
{
    internal static class Constants
    {
        public const string DacVersionSql = "Select type_version From\tdbo.sysdac_instances where database_name = '{0}'";
        public const string DacServiceMessage = "Message Type:{0} Prefix:{1} Number:{2} Message:{3}";
        public const string DacProgressMessage = "Progress Event:{0} Progrss Status:{1}";
        public const string DacVersionDatabase = "msdb";
        public const string AucConversionDirectory = "AUCConversionDirectory";
    }

    internal static class ExceptionConstants
    {
        public const string NonSqlServerConnection = "The context passed in does not use a sql server connection";
        public const string DacPackageNotLoaded = "The expected Dac package doesn't exist or the code was unable to load it";
    }
}
