/*
 * Maps the six audit properties of BaseDortadorEntity to their columns in the constructor, so
 * every configuration deriving from this class gets the mapping through the base constructor.
 */
using System.Data.Entity.ModelConfiguration;
using Dortador.Common.EntityFramework.Entities;

namespace Dortador.Common.EntityFramework.EntityConfiguration
{
    /// <summary>
    ///     Base entity configuration that maps the audit columns for Microsoft Entity Framework
    /// </summary>
    public abstract class BaseDortadorEntityConfiguration<TEntity> : EntityTypeConfiguration<TEntity>
        where TEntity : BaseDortadorEntity
    {
        protected BaseDortadorEntityConfiguration()
        {
            Property(o => o.CreatedDate).HasColumnName("CreatedDate");
            Property(o => o.CreatedEmployeeId).HasColumnName("CreatedEmployeeId");
            Property(o => o.CreatedMachine).HasColumnName("CreatedMachine");
            // The Updated properties map to columns named Modified, so property and column names
            // differ for these three.
            Property(o => o.UpdatedDate).HasColumnName("ModifiedDate");
            Property(o => o.UpdatedEmployeeId).HasColumnName("ModifiedEmployeeId");
            Property(o => o.UpdatedMachine).HasColumnName("ModifiedMachine");
        }
    }
}
