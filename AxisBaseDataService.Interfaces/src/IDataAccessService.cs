using System;
using System.Collections.Generic;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Linq.Expressions;
using AxisBaseDataLayer;
using AxisBaseEntityModel;

namespace AxisBaseDataService.Interfaces
{
    /// <summary>
    /// Entity access over one data context: queries, tracked changes written by SaveChanges, and
    /// commands that go to the database at once (SQL, stored procedures, bulk insert and update).
    /// </summary>
    public interface IDataAccessService : IDisposable
    {
        IDbContext DbContext { get; }

        DbContextConfiguration Configuration { get; }

        /// <summary>
        /// Tracked query over every row of T.
        /// </summary>
        IQueryable<T> All<T>() where T : class;

        /// <summary>
        /// Query over every row of T whose results the context does not track.
        /// </summary>
        IQueryable<T> NoTracking<T>() where T : class;

        /// <summary>
        /// The entity with the given key, or null.
        /// </summary>
        T GetById<T>(object id) where T : class;

        void Add<T>(T entity) where T : class;

        void Update<T>(T entity) where T : class;

        /// <summary>
        /// Writes the given properties (and the standard update fields) of the entity to its row at
        /// once, bypassing the change tracker.
        /// </summary>
        void Update<T>(T entity, params Expression<Func<T, object>>[] properties) where T : class;

        void Delete<T>(T entity) where T : class;

        /// <summary>
        /// Deletes the matching rows in the database at once.
        /// </summary>
        void Delete<T>(Expression<Func<T, bool>> predicate) where T : class;

        void DeleteById<T>(object id) where T : class;

        int SaveChanges();

        IEnumerable<T> ExecuteStoredProc<T>(string storedProcedure, params object[] parameters);

        int ExecuteSqlCommand(string sql, params object[] parameters);

        int ExecuteSqlCommand(TimeSpan commandTimeout, string sql, params object[] parameters);

        DateTime GetCurrentServerDateTime();

        /// <summary>
        /// Writes the entities to their table at once by bulk copy, bypassing the change tracker.
        /// </summary>
        void BulkInsert<T>(List<T> entities) where T : class;

        /// <summary>
        /// Writes the given properties (and the standard update fields) of each entity to its row
        /// at once, bypassing the change tracker.
        /// </summary>
        void BulkUpdate<T>(List<T> entities, params Expression<Func<T, object>>[] properties) where T : class;

        /// <summary>
        /// Stamps the created date, employee and machine.
        /// </summary>
        void SetCreateAuditFields(IEntityAuditCreate entity);
    }
}
