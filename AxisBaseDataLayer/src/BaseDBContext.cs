using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;
using System.Linq;

namespace AxisBaseDataLayer
{
    /// <summary>
    /// Base of the database-first data contexts.
    /// </summary>
    public abstract class BaseDBContext : DbContext
    {
        /// <summary>
        /// nameOrConnectionString is passed to DbContext as is.
        /// </summary>
        protected BaseDBContext(string nameOrConnectionString)
            : base(nameOrConnectionString)
        {
        }

        /// <summary>
        /// The tracked entries in the given state whose entity is a T. Relationship entries carry
        /// no entity and are never returned.
        /// </summary>
        public IList<ObjectStateEntry> GetObjectEntriesByState<T>(EntityState state)
        {
            return ((IObjectContextAdapter)this).ObjectContext.ObjectStateManager
                .GetObjectStateEntries(state)
                .Where(entry => !entry.IsRelationship && entry.Entity is T)
                .ToList();
        }
    }
}
