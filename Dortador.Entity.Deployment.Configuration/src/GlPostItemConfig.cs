/*
 * Maps the GlPostingItem entity onto the Accounting.GlPostingItem table with the fluent API, keyed
 * on GlPostingItemId, binds each listed property to a column of the same name, and leaves
 * PostingType unmapped.
 */
using Dortador.Common.EntityFramework.EntityConfiguration;
using Dortador.Entity.Deployment.Entities;
using AxisConstantLibrary.Accounting;

namespace Dortador.Entity.Deployment.Configuration
{
    public class GlPostItemConfig : BaseDortadorEntityConfiguration<GlPostingItem>
    {
        public GlPostItemConfig()
        {
            // The second argument places the table in the Accounting schema.
            ToTable("GlPostingItem", "Accounting");

            HasKey(x => x.GlPostingItemId);
            // Explicit column names keep the mapping fixed even if a property is later renamed.
            Property(x => x.GlPostingItemId).HasColumnName("GlPostingItemId");
            Property(x => x.GlPostingId).HasColumnName("GlPostingId");
            Property(x => x.AccountingTypeAssociationId).HasColumnName("AccountingTypeAssociationId");
            Property(x => x.PostType).HasColumnName("PostType");
            Property(x => x.Amount).HasColumnName("Amount");
            Property(x => x.CreatedDate).HasColumnName("CreatedDate");
            Property(x => x.CreatedEmployeeId).HasColumnName("CreatedEmployeeId");
            Property(x => x.CreatedMachine).HasColumnName("CreatedMachine");
            Property(x => x.UpdatedDate).HasColumnName("UpdatedDate");
            Property(x => x.UpdatedEmployeeId).HasColumnName("UpdatedEmployeeId");
            Property(x => x.UpdatedMachine).HasColumnName("UpdatedMachine");
            Property(x => x.LocalSystemId).HasColumnName("LocalSystemId");
            Property(x => x.AccountTypeId).HasColumnName("AccountTypeId");
          
            // PostingType gets no column, so its value is neither saved nor loaded.
            Ignore(x => x.PostingType);
        }
    }
}
