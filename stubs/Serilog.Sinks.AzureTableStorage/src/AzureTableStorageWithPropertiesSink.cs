/*
 * Stand-in for the Serilog.Sinks.AzureTableStorage package, which no registry here serves.
 * The sink writes every event as one table entity through WindowsAzure.Storage: PartitionKey is
 * the event's UTC day, RowKey its time, level and a unique suffix; the columns are the level,
 * template, rendered message, exception and each property named in propertyColumns.
 */
using System;
using System.IO;
using Microsoft.WindowsAzure.Storage;
using Microsoft.WindowsAzure.Storage.Table;
using Serilog.Core;
using Serilog.Events;

namespace Serilog.Sinks.AzureTableStorage
{
    public class AzureTableStorageWithPropertiesSink : ILogEventSink
    {
        private readonly CloudTable _table;
        private readonly string[] _propertyColumns;
        private readonly object _createLock = new object();
        private bool _tableCreated;

        public AzureTableStorageWithPropertiesSink(CloudStorageAccount storageAccount, string storageTableName, string[] propertyColumns)
        {
            var tableClient = storageAccount.CreateCloudTableClient();
            _table = tableClient.GetTableReference(storageTableName);
            _propertyColumns = propertyColumns;
        }

        public void Emit(LogEvent logEvent)
        {
            EnsureTable();
            _table.Execute(TableOperation.Insert(ToEntity(logEvent)));
        }

        /// <summary>
        /// Builds the row for one event; properties named as columns but absent from the event are
        /// left out.
        /// </summary>
        public DynamicTableEntity ToEntity(LogEvent logEvent)
        {
            var utc = logEvent.Timestamp.UtcDateTime;
            var entity = new DynamicTableEntity(
                utc.ToString("yyyyMMdd"),
                string.Format("{0:D19}|{1}|{2:N}", utc.Ticks, logEvent.Level, Guid.NewGuid()));

            entity.Properties["Level"] = new EntityProperty(logEvent.Level.ToString());
            entity.Properties["MessageTemplate"] = new EntityProperty(logEvent.MessageTemplate.Text);
            entity.Properties["RenderedMessage"] = new EntityProperty(logEvent.RenderMessage());
            if (logEvent.Exception != null)
            {
                entity.Properties["Exception"] = new EntityProperty(logEvent.Exception.ToString());
            }

            foreach (var column in _propertyColumns)
            {
                LogEventPropertyValue value;
                if (logEvent.Properties.TryGetValue(column, out value))
                {
                    entity.Properties[column] = ToEntityProperty(value);
                }
            }

            return entity;
        }

        private static EntityProperty ToEntityProperty(LogEventPropertyValue value)
        {
            var scalar = value as ScalarValue;
            if (scalar != null)
            {
                var raw = scalar.Value;
                if (raw == null) return new EntityProperty((string)null);
                if (raw is int) return new EntityProperty((int)raw);
                if (raw is long) return new EntityProperty((long)raw);
                if (raw is bool) return new EntityProperty((bool)raw);
                if (raw is double) return new EntityProperty((double)raw);
                if (raw is Guid) return new EntityProperty((Guid)raw);
                if (raw is DateTime) return new EntityProperty((DateTime)raw);
                if (raw is DateTimeOffset) return new EntityProperty((DateTimeOffset)raw);
                if (raw is string) return new EntityProperty((string)raw);
                return new EntityProperty(raw.ToString());
            }

            // Sequences and structures are stored as their rendered text.
            using (var writer = new StringWriter())
            {
                value.Render(writer);
                return new EntityProperty(writer.ToString());
            }
        }

        private void EnsureTable()
        {
            if (_tableCreated) return;
            lock (_createLock)
            {
                if (_tableCreated) return;
                _table.CreateIfNotExists();
                _tableCreated = true;
            }
        }
    }
}
