using System;
using System.Configuration;
using Dortador.Common.EntityFramework.Context;

namespace Dortador.Common.EntityFramework.Factory
{
    /// <summary>
    ///     Create database context
    /// </summary>
    internal static class ContextCreator
    {
        /// <summary>
        ///     Create generic db context with type that will find connection string with name entered
        /// </summary>
        internal static T Create<T>() where T : BaseDortadorContext, new()
        {
            // The connection entry must be named after the context's full type name, namespace
            // included.
            var contextTypeName = typeof(T).FullName;
            var dbConfigurationSection = ConfigurationManager.ConnectionStrings[contextTypeName];
            // A missing entry is reported here by name rather than left to fail later when the
            // context first connects.
            if (dbConfigurationSection == null)
            {
                throw new NullReferenceException("There isn't a connection entry for (" + contextTypeName + ") in the configuration file");
            }
            var connectionString = dbConfigurationSection.ConnectionString;
            return Create<T>(connectionString);
        }
        /// <summary>
        ///     Create generic db context with type that will connect to database with taken parameter connectionstring
        /// </summary>
        internal static T Create<T>(string connectionString) where T : BaseDortadorContext, new()
        {
            // Every call builds a new context; nothing is cached despite the method name.
            return GetCachedContext<T>(connectionString);
        }


        /// <summary>
        ///     Inside this class set database initializer as null like below
        ///     <code>
        ///         System.Data.Entity.Database.SetInitializer<T>(null);
        ///     </code>
        /// </summary>
        private static T GetCachedContext<T>(string connectionString) where T : BaseDortadorContext, new()
        {
            var context = new T();
            // Clearing the initializer stops Entity Framework from creating or migrating the
            // schema; the database is expected to exist already.
            System.Data.Entity.Database.SetInitializer<T>(null);
            // The connection string is set after construction, so a connection string set by the
            // derived context's own constructor is overwritten.
            context.Database.Connection.ConnectionString = connectionString;
            return context;
        }
    }
}
