using System;

namespace AxisBusinessService.Model.DataModels
{
    /// <summary>
    /// Marks an entity class with the database table it maps to and whether its rows take part in
    /// CSV export/import and in syncing new and updated rows.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public sealed class AxisTableAttribute : Attribute
    {
        public string TableName { get; set; }
        public bool ExportCsv { get; set; }
        public bool ImportCsv { get; set; }
        public bool SyncNew { get; set; }
        public bool SyncUpdate { get; set; }
    }

    /// <summary>
    /// Marks an entity property with its place in the table's key (1, 2, ...; 0 when it is not a
    /// key column) and the column's database default, e.g. "((0))" or "GETDATE()".
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class AxisColumnAttribute : Attribute
    {
        public int KeyFieldSequenceNumber { get; set; }
        public string DefaultValue { get; set; }
    }

    /// <summary>
    /// Marks the identity (database-numbered) key property of an entity.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class IdentityAttribute : Attribute
    {
    }

    /// <summary>
    /// Marks an entity property that has no database column.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class NotMappedAttribute : Attribute
    {
    }

    /// <summary>
    /// How the database produces a column's value.
    /// </summary>
    public enum DatabaseGeneratedOption
    {
        Identity
    }

    /// <summary>
    /// Marks an entity property whose value the database produces.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = false)]
    public sealed class DatabaseGeneratedAttribute : Attribute
    {
        public DatabaseGeneratedAttribute(DatabaseGeneratedOption databaseGeneratedOption)
        {
            DatabaseGeneratedOption = databaseGeneratedOption;
        }

        public DatabaseGeneratedOption DatabaseGeneratedOption { get; private set; }
    }
}
