using System.ComponentModel.Composition;
using System.Data.Entity.Infrastructure;
using AxisBaseDataService.Interfaces;
using Microsoft.Practices.ServiceLocation;

namespace AxisBaseDataService.Implementation
{
    /// <summary>
    /// Every data service resolved here is initialized with this unit of work's data access, so
    /// they all work on one context and one Save commits their changes.
    /// </summary>
    [Export(typeof(IDataServiceUnitOfWork))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class DataServiceUnitOfWork : IDataServiceUnitOfWork
    {
        [ImportingConstructor]
        public DataServiceUnitOfWork(IDataAccessService dataAccessService)
        {
            DataAccessService = dataAccessService;
        }

        public IDataAccessService DataAccessService { get; }

        public DbContextConfiguration Configuration
        {
            get { return DataAccessService.Configuration; }
        }

        public T ResolveDataService<T>() where T : IDataServiceInitialize
        {
            var dataService = ServiceLocator.Current.GetInstance<T>();
            dataService.Initialize(DataAccessService);
            return dataService;
        }

        public void Update<T>(T entity) where T : class
        {
            DataAccessService.Update(entity);
        }

        public void Save()
        {
            DataAccessService.SaveChanges();
        }

        /// <summary>
        /// Drops the context; the data access makes a new one on its next use.
        /// </summary>
        public void Dispose()
        {
            DataAccessService.Dispose();
        }
    }
}
