/*
 * Reads connection strings from the program's config file. A string is stored either in plain text
 * or encrypted (then it must go through the encryption service first).
 */
using System;
using System.Configuration;
using System.Data.Common;
using System.Linq;

namespace Axis.Shared.Common.Helpers
{
    public static class ConfigurationHelper
    {
        /// <summary>
        /// Keys of which a plain (decrypted) SQL Server or Entity Framework connection string has
        /// at least one.
        /// </summary>
        private static readonly string[] PlainConnectionStringKeys =
        {
            "metadata", "provider connection string", "data source", "server", "address", "addr",
            "network address", "initial catalog", "database", "integrated security"
        };

        /// <summary>
        /// True when the connection string of that name is stored in plain text; false when it is
        /// encrypted or no such entry exists.
        /// </summary>
        public static bool IsConnectionStringDecrypted(string name)
        {
            var entry = ConfigurationManager.ConnectionStrings[name];
            if (entry == null || string.IsNullOrWhiteSpace(entry.ConnectionString))
            {
                return false;
            }

            var builder = new DbConnectionStringBuilder();
            try
            {
                builder.ConnectionString = entry.ConnectionString;
            }
            catch (ArgumentException)
            {
                // Cipher text is no list of key=value pairs.
                return false;
            }

            return PlainConnectionStringKeys.Any(key => builder.ContainsKey(key));
        }
    }
}
