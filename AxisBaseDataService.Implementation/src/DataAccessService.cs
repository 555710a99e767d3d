/*
 * Reads and writes entities through one Entity Framework context and runs raw SQL on that same
 * context's database. Add, Update, Delete(entity) and DeleteById only change what the context
 * tracks, and nothing reaches the database until SaveChanges. Delete(predicate), the property-list
 * Update and BulkUpdate run SQL built by the context's Generate methods straight away, so they
 * skip tracking and SaveChanges. BulkInsert writes with SqlBulkCopy on the context's own
 * connection. All members share the one context field, so every data service given this instance
 * sees the same tracked entities.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using AxisBaseDataLayer;
using AxisBaseDataService.Interfaces;
using AxisBaseEntityModel;
using FenveNor.Services.Core.Configuration;
using Microsoft.Practices.ServiceLocation;

namespace AxisBaseDataService.Implementation
{
    /// <summary>
    /// Entity access over one context from the IDbContextProvider. The context is made on first
    /// use; Dispose drops it, and the next use makes a new one.
    /// </summary>
    [Export(typeof(IDataAccessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class DataAccessService : IDataAccessService
    {
        private readonly IDbContextProvider _dbContextProvider;
        private IDbContext _dbContext;

        [ImportingConstructor]
        public DataAccessService(IDbContextProvider dbContextProvider)
        {
            _dbContextProvider = dbContextProvider;
        }

        public IDbContext DbContext
        {
            get { return _dbContext ?? (_dbContext = _dbContextProvider.ResolveDBContext()); }
        }

        private DbContext Context
        {
            // The cast throws unless the provider's IDbContext is also a DbContext, and Set, Entry
            // and SaveChanges need it to be one.
            get { return (DbContext)DbContext; }
        }

        public DbContextConfiguration Configuration
        {
            get { return DbContext.Configuration; }
        }

        public IQueryable<T> All<T>() where T : class
        {
            return Context.Set<T>();
        }

        public IQueryable<T> NoTracking<T>() where T : class
        {
            // Entities read here are not tracked, so edits to them are saved only after Update
            // attaches them.
            return Context.Set<T>().AsNoTracking();
        }

        public T GetById<T>(object id) where T : class
        {
            // Find looks among tracked entities first and queries only on a miss; it returns null
            // when no row has the key.
            return Context.Set<T>().Find(id);
        }

        public void Add<T>(T entity) where T : class
        {
            Context.Set<T>().Add(entity);
        }

        /// <summary>
        /// Attaches the entity if the context does not track it; every column is written.
        /// </summary>
        public void Update<T>(T entity) where T : class
        {
            Context.Entry(entity).State = EntityState.Modified;
        }

        public void Update<T>(T entity, params Expression<Func<T, object>>[] properties) where T : class
        {
            // Unlike Update(entity), only the listed properties are written, and the SQL runs now
            // rather than at SaveChanges.
            BulkUpdate(new List<T> { entity }, properties);
        }

        public void Delete<T>(T entity) where T : class
        {
            var set = Context.Set<T>();
            // Remove refuses a detached entity, so it is attached first; the row goes at
            // SaveChanges.
            if (Context.Entry(entity).State == EntityState.Detached)
                set.Attach(entity);
            set.Remove(entity);
        }

        public void Delete<T>(Expression<Func<T, bool>> predicate) where T : class
        {
            // The delete runs at once, and entities the context already tracks are not changed to
            // match.
            ExecuteSqlCommand(DbContext.GenerateDeleteStatement(predicate));
        }

        public void DeleteById<T>(object id) where T : class
        {
            // An ID with no row does nothing.
            var entity = GetById<T>(id);
            if (entity != null)
                Context.Set<T>().Remove(entity);
        }

        public int SaveChanges()
        {
            return Context.SaveChanges();
        }

        /// <summary>
        /// Takes either a whole command with its own parameter names, or a bare procedure name
        /// whose plain values are passed in order as @p0, @p1...
        /// </summary>
        public IEnumerable<T> ExecuteStoredProc<T>(string storedProcedure, params object[] parameters)
        {
            var sql = storedProcedure.Trim();
            // Example: ("GetOrders", 5, "x") becomes "exec GetOrders @p0, @p1", the names SqlQuery
            // gives plain values in order. Text with a space, no values, or any DbParameter is
            // used as given.
            if (!sql.Contains(" ") && parameters.Length > 0 && !parameters.OfType<DbParameter>().Any())
                sql = "exec " + sql + " " + string.Join(", ", parameters.Select((p, i) => "@p" + i));
            // ToList runs the query here, so the results stay usable after the context is
            // disposed.
            return DbContext.Database.SqlQuery<T>(sql, parameters).ToList();
        }

        public int ExecuteSqlCommand(string sql, params object[] parameters)
        {
            return DbContext.Database.ExecuteSqlCommand(sql, parameters);
        }

        /// <summary>
        /// The timeout holds for this command only.
        /// </summary>
        public int ExecuteSqlCommand(TimeSpan commandTimeout, string sql, params object[] parameters)
        {
            var database = DbContext.Database;
            var previousTimeout = database.CommandTimeout;
            // The cast drops fractions: 90.7 seconds becomes 90.
            database.CommandTimeout = (int)commandTimeout.TotalSeconds;
            try
            {
                return database.ExecuteSqlCommand(sql, parameters);
            }
            finally
            {
                // This runs even if the command throws, so later commands on the shared context
                // keep their old timeout.
                database.CommandTimeout = previousTimeout;
            }
        }

        public DateTime GetCurrentServerDateTime()
        {
            // This is the database server's clock, not this machine's.
            return DbContext.Database.SqlQuery<DateTime>("Select GetDate()").First();
        }

        /// <summary>
        /// Copies the mapped columns by name into the entity's table, in the context's current
        /// transaction if there is one.
        /// </summary>
        public void BulkInsert<T>(List<T> entities) where T : class
        {
            if (entities.Count == 0)
                return;

            var dataTable = DbContext.ConvertToDataTable(entities);
            var connection = (SqlConnection)DbContext.Database.Connection;
            // With a transaction open, the copy joins it and commits or rolls back with it; with
            // none, the copy stands alone.
            var transaction = DbContext.Database.CurrentTransaction?.UnderlyingTransaction as SqlTransaction;
            // The connection is closed afterwards only if it was opened here, so a connection
            // already open is left as it was.
            var opened = connection.State != ConnectionState.Open;
            if (opened)
                connection.Open();
            try
            {
                using (var bulkCopy = new SqlBulkCopy(connection, SqlBulkCopyOptions.Default, transaction))
                {
                    bulkCopy.DestinationTableName = dataTable.TableName;
                    // Without a context timeout, SqlBulkCopy keeps its own default of 30 seconds.
                    if (DbContext.Database.CommandTimeout.HasValue)
                        bulkCopy.BulkCopyTimeout = DbContext.Database.CommandTimeout.Value;
                    foreach (DataColumn column in dataTable.Columns)
                        bulkCopy.ColumnMappings.Add(column.ColumnName, column.ColumnName);
                    bulkCopy.WriteToServer(dataTable);
                }
            }
            finally
            {
                if (opened)
                    connection.Close();
            }
        }

        public void BulkUpdate<T>(List<T> entities, params Expression<Func<T, object>>[] properties) where T : class
        {
            // An empty list returns before any SQL is built or run.
            if (entities.Count == 0)
                return;

            ExecuteSqlCommand(DbContext.GenerateUpdateStatements(entities, properties));
        }

        /// <summary>
        /// Local time, the current employee and this machine, as the save stamps them.
        /// </summary>
        public void SetCreateAuditFields(IEntityAuditCreate entity)
        {
            entity.CreatedDate = DateTime.Now;
            // This needs the ServiceLocator to resolve IEmployeeSettings at call time.
            entity.CreatedEmployeeId = ServiceLocator.Current.GetInstance<IEmployeeSettings>().EmployeeId;
            entity.CreatedMachine = Environment.MachineName;
        }

        public void Dispose()
        {
            var context = _dbContext as IDisposable;
            // The field is cleared first, so even if Dispose throws, the next use makes a new
            // context.
            _dbContext = null;
            context?.Dispose();
        }
    }
}
