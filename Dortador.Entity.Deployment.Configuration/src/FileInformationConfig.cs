/*
 * Maps FileInformation onto Accounting.FileInformation with explicit column names; its relation to
 * the associations is set from the other side, in AccountTypeAssociationConfig.
 */
using Dortador.Common.EntityFramework.EntityConfiguration;
using Dortador.Entity.Deployment.Entities;

namespace Dortador.Entity.Deployment.Configuration
{
    /// <summary>
    /// Fluent mapping of FileInformation to Accounting.FileInformation; like GlPostingItem, its
    /// Updated* properties keep their own column names.
    /// </summary>
    public class FileInformationConfig : BaseDortadorEntityConfiguration<FileInformation>
    {
        public FileInformationConfig()
        {
            ToTable("FileInformation", "Accounting");

            // The Guid FileInformationId is the key that AccountTypeAssociation.FileInformationId
            // points to.
            HasKey(x => x.FileInformationId);
            Property(x => x.FileInformationId).HasColumnName("FileInformationId");
            // CompanyStoreId is mapped as a plain column; no relation to CompanyStore is set here.
            Property(x => x.CompanyStoreId).HasColumnName("CompanyStoreId");
            Property(x => x.FilePath).HasColumnName("FilePath");
            Property(x => x.Active).HasColumnName("Active");
            Property(x => x.UpdatedDate).HasColumnName("UpdatedDate");
            Property(x => x.UpdatedEmployeeId).HasColumnName("UpdatedEmployeeId");
            Property(x => x.UpdatedMachine).HasColumnName("UpdatedMachine");
        }
    }
}
