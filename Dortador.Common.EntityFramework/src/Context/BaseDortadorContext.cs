/*
 * Base DbContext that derived contexts extend by supplying their model mapping in
 * AddContextConfiguration, which OnModelCreating calls after the base configuration. Every save,
 * including Commit, goes through the SaveChanges override, so
 * EntityFrameworkHelper.PreSaveOperations runs before the data is written. The private helpers
 * stamp audit fields on tracked IBaseDortadorEntity objects and turn deletes of IEntityActive
 * entities into deactivation.
 */
using System;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;
using System.Linq;
using TALLARIO.DataLayer;
using AxisConstantLibrary.Interfaces;

namespace Dortador.Common.EntityFramework.Context
{
    /// <summary>
    ///     Base class for entity framework contexts
    /// </summary>
    public abstract class BaseDortadorContext : DbContext
    {
        #region Internal Methods

        /// <summary>
        /// Provides access to the System.Data.Entity.DbContext instance using, but bypassing, the Entity Framework Code First API.
        /// </summary>
        public ObjectContext ObjectContext
        {
            get { return ((IObjectContextAdapter)this).ObjectContext; }
        }

        public virtual void Commit()
        {
            SaveChanges();
        }

        /// <summary>
        /// Set createddate, createdemployeeid and modified datetime, modified employee id when entity state is modified or added.
        /// </summary>
        private void DefaultUpdateAndCreatedProperties()
        {
            // Unchanged and detached entries are skipped, and only entities implementing
            // IBaseDortadorEntity are passed on.
            foreach (var stateEntry in ObjectContext.ObjectStateManager.GetObjectStateEntries(EntityState.Added | EntityState.Deleted | EntityState.Modified)
              .Where(stateEntry => stateEntry.Entity is IBaseDortadorEntity))
                UpdateDefaultEntity(stateEntry);
        }

        private void UpdateDefaultEntity(ObjectStateEntry stateEntry)
        {
            var entity = stateEntry.Entity as IBaseDortadorEntity;
            if (entity == null)
                return;
            entity.UpdatedDate = DateTime.Now;
            entity.UpdatedEmployeeId = 0;
            entity.UpdatedMachine = Environment.MachineName;
            // An Added entity gets its Created fields as well; because DateTime.Now is read
            // separately for each field, CreatedDate can differ slightly from UpdatedDate.
            if (stateEntry.State == EntityState.Added)
            {
                var keys = stateEntry.EntitySet.ElementType.KeyMembers;
                // Only a single-column key whose EDM type is Guid is replaced with a sequential
                // Guid, overwriting any value already set; composite or non-Guid keys keep their
                // values.
                if (keys.Count == 1 && keys[0].TypeUsage.EdmType.Name.ToUpperInvariant() == "GUID")
                {
                    entity.GetType().GetProperty(keys[0].Name).SetValue(entity, Axis.Shared.Common.Helpers.SequentialGuidGenerator.NewSequentialGuid(Axis.Shared.Common.Enums.SequentialGuidType.SequentialAtEnd));
                }
                entity.CreatedDate = DateTime.Now;
                entity.CreatedEmployeeId = 0;
                entity.CreatedMachine = Environment.MachineName;
            }
            else if (stateEntry.State == EntityState.Deleted && stateEntry.Entity is IEntityActive)
            {
                (stateEntry.Entity as IEntityActive).Active = false;
                // Changing the state from Deleted to Modified makes the save update the row with
                // Active set to false instead of deleting it; deleted entities without
                // IEntityActive are still removed.
                stateEntry.ChangeState(EntityState.Modified);
            }
        }

        #endregion

        #region Methodology

        /// <summary>
        ///     Configure database column name, table name and model name
        /// </summary>
        /// <param name="modelBuilder">Entity model builder</param>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            base.OnModelCreating(modelBuilder);

            AddContextConfiguration(modelBuilder);
        }

        public abstract void AddContextConfiguration(DbModelBuilder modelBuilder);

        #endregion

        public override int SaveChanges()
        {
            EntityFrameworkHelper.PreSaveOperations(this);
            return base.SaveChanges();
        }
    }
}
