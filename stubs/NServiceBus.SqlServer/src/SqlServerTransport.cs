// Stands in for the NServiceBus 5 SQL Server transport: NServiceBus.SqlServerTransport and its DefaultSchema setting
// (NServiceBus.Transports.SQLServer.dll). Where the real transport inserts a row into the table [schema].[queue] of the
// database named by the connection string, this one writes the row as a file into the folder
// <program folder>\Queues\<database>\<schema>\<queue>\, one file per message, named so that listing the folder gives the sending order.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.IO;
using Newtonsoft.Json;

namespace NServiceBus
{
    /// <summary>
    /// Delivers messages into the queues of one database, under one schema.
    /// </summary>
    public class SqlServerTransport : TransportDefinition
    {
        /// <summary>Settings key of the schema that holds the queues.</summary>
        public const string DefaultSchemaKey = "SqlServer.DefaultSchema";

        public override void Send(OutgoingMessage message, string destination, IDictionary<string, object> settings)
        {
            object value;
            var connectionString = settings.TryGetValue(TransportExtensions<SqlServerTransport>.ConnectionStringKey, out value) ? value as string : null;
            if (string.IsNullOrEmpty(connectionString))
            {
                throw new InvalidOperationException("The SQL Server transport has no connection string.");
            }

            var schema = settings.TryGetValue(DefaultSchemaKey, out value) && !string.IsNullOrEmpty(value as string) ? (string)value : "dbo";

            var queueFolder = GetQueueFolder(connectionString, schema, destination);
            Directory.CreateDirectory(queueFolder);

            // The row the real transport would insert: its columns become the file's fields.
            var row = new
            {
                Id = message.MessageId,
                CorrelationId = (string)null,
                ReplyToAddress = (string)null,
                Recoverable = true,
                Expires = (DateTime?)null,
                Headers = message.Headers,
                Body = message.Body
            };

            // Written under a temporary name and then renamed, so a reader never lists a half-written message.
            var fileName = string.Format("{0:D19}_{1}.json", DateTime.UtcNow.Ticks, message.MessageId);
            var tempPath = Path.Combine(queueFolder, fileName + ".tmp");
            File.WriteAllText(tempPath, JsonConvert.SerializeObject(row, Formatting.Indented));
            File.Move(tempPath, Path.Combine(queueFolder, fileName));
        }

        /// <summary>
        /// The folder of the queue table [schema].[queue] in the database the connection string names (Initial Catalog or Database).
        /// </summary>
        public static string GetQueueFolder(string connectionString, string schema, string queue)
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = connectionString };
            object database;
            if (!builder.TryGetValue("Initial Catalog", out database) && !builder.TryGetValue("Database", out database))
            {
                throw new InvalidOperationException("The SQL Server transport connection string names no database (Initial Catalog).");
            }

            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Queues", (string)database, schema, queue);
        }
    }

    public static class SqlServerTransportSettingsExtensions
    {
        /// <summary>
        /// Sets the schema of the queue tables (dbo when not set).
        /// </summary>
        public static TransportExtensions<SqlServerTransport> DefaultSchema(this TransportExtensions<SqlServerTransport> transportExtensions, string schemaName)
        {
            transportExtensions.Settings[SqlServerTransport.DefaultSchemaKey] = schemaName;
            return transportExtensions;
        }
    }
}
