using System;
using System.Data.Entity.Infrastructure;

namespace AxisBaseDataService.Interfaces
{
    /// <summary>
    /// One data access shared by the business service that holds it, the business services it
    /// resolves and the data services they resolve; Save commits all their changes at once.
    /// </summary>
    public interface IDataServiceUnitOfWork : IDisposable
    {
        IDataAccessService DataAccessService { get; }

        DbContextConfiguration Configuration { get; }

        /// <summary>
        /// Resolves T and initializes it with this unit of work's data access.
        /// </summary>
        T ResolveDataService<T>() where T : IDataServiceInitialize;

        /// <summary>
        /// Marks the entity as changed, to be written by the next Save.
        /// </summary>
        void Update<T>(T entity) where T : class;

        void Save();
    }
}
