using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;

namespace AxisBaseDataLayer
{
    /// <summary>
    /// A data context as the data services and the data-sync parser see it.
    /// </summary>
    public interface IDbContext
    {
        /// <summary>
        /// Tracked entries in the given state whose entity is a T.
        /// </summary>
        IList<ObjectStateEntry> GetObjectEntriesByState<T>(EntityState state);

        DbContextConfiguration Configuration { get; }

        Database Database { get; }

        /// <summary>
        /// The entity set the model maps TEntity to.
        /// </summary>
        EntitySet GetEntitySet<TEntity>() where TEntity : class;

        /// <summary>
        /// The store table TEntity is read from, as "[schema].[table]".
        /// </summary>
        string GetTableName<TEntity>() where TEntity : class;
    }
}
