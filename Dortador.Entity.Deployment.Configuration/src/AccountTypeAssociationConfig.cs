/*
 * Maps AccountTypeAssociation onto the Accounting.AccountTypeAssociation table and names each
 * stored column explicitly; it also ties every association to one FileInformation through
 * FileInformationId.
 */
using Dortador.Common.EntityFramework.EntityConfiguration;
using Dortador.Entity.Deployment.Entities;

namespace Dortador.Entity.Deployment.Configuration
{
    /// <summary>
    /// Fluent mapping of AccountTypeAssociation to Accounting.AccountTypeAssociation; like
    /// GlPostingItem, its Updated* properties keep their own column names.
    /// </summary>
    public class AccountTypeAssociationConfig : BaseDortadorEntityConfiguration<AccountTypeAssociation>
    {
        /// <summary>
        /// DeployerContext adds the configurations of this assembly, loaded by name, when it builds
        /// its model.
        /// </summary>
        public AccountTypeAssociationConfig()
        {
            ToTable("AccountTypeAssociation", "Accounting");

            HasKey(x => x.AccountingTypeAssociationId);
            Property(x => x.AccountingTypeAssociationId).HasColumnName("AccountingTypeAssociationId");
            Property(x => x.FileInformationId).HasColumnName("FileInformationId");
            // AccountTypeId is a byte that AccountingAccount casts to and from
            // AccountingAccountType, so any enum value stored this way must fit in a byte.
            Property(x => x.AccountTypeId).HasColumnName("AccountTypeId");
            Property(x => x.CompanyStoreId).HasColumnName("CompanyStoreId");
            Property(x => x.AccountingSystemId).HasColumnName("AccountingSystemId");
            Property(x => x.SecondaryAccountingSystemId).HasColumnName("SecondaryAccountingSystemId");
            Property(x => x.LocalSystemId).HasColumnName("LocalSystemId");
            Property(x => x.Active).HasColumnName("Active");
            Property(x => x.UpdatedDate).HasColumnName("UpdatedDate");
            Property(x => x.UpdatedEmployeeId).HasColumnName("UpdatedEmployeeId");
            Property(x => x.UpdatedMachine).HasColumnName("UpdatedMachine");

            // Each association needs a FileInformation, and
            // FileInformation.AccountTypeAssociations is the other side of this relation.
            HasRequired(x => x.FileInformation).WithMany(x => x.AccountTypeAssociations).HasForeignKey(x => x.FileInformationId);

            // AccountingAccount is AccountTypeId seen as an enum; only AccountTypeId is stored.
            Ignore(x => x.AccountingAccount);
        }
    }
}
