using System.Data.Entity.ModelConfiguration;
using Dortador.Entity.Deployment.Entities;

namespace Dortador.Entity.Deployment.Configuration
{
    /// <summary>
    /// Fluent mapping of CompanyStore to dbo.CompanyStore (the store's id and accounting package
    /// only).
    /// </summary>
    public class CompanyStoreConfig : EntityTypeConfiguration<CompanyStore>
    {
        public CompanyStoreConfig()
        {
            ToTable("CompanyStore", "dbo");

            HasKey(x => x.CompanyStoreId);
            Property(x => x.CompanyStoreId).HasColumnName("CompanyStoreID");
            Property(x => x.AccountingPackage).HasColumnName("AccountingType");
        }
    }
}
