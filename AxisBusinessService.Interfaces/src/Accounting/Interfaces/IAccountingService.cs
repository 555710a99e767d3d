using System.Collections.Generic;
using AxisConstantLibrary;
using AxisConstantLibrary.Accounting.Interfaces;
using Dortador.Entity.Deployment.Entities;

namespace AxisBusinessService.Accounting.Interfaces
{
    /// <summary>
    /// Accounting integration settings of the current store.
    /// </summary>
    public interface IAccountingService
    {
        /// <summary>
        /// The accounting package the store is configured for.
        /// </summary>
        AccountingPackageType AccountingPackage { get; }

        /// <summary>
        /// The link to the configured package; reading it checks the package's requirements first.
        /// </summary>
        IAccountingIntegration AccountingIntegration { get; }

        /// <summary>
        /// Gets every account mapping of the current store.
        /// </summary>
        List<IAccountTypeAssociation> GetCurrentAccountingAccountMapping();

        /// <summary>
        /// Gets the active account mappings of the current store for one account type.
        /// </summary>
        List<IAccountTypeAssociation> GetCurrentAccountingAccountMappingByAccountType(AccountingAccountType accountType);

        /// <summary>
        /// Finds the active mapping of a local id for the account type in the current accounting file.
        /// </summary>
        IAccountTypeAssociation GetAccountTypeAssociationBySubtype(ICollection<IAccountTypeAssociation> accountTypeAssociations, AccountingAccountType accountType, string localSystemId);

        /// <summary>
        /// Points a local id at another package account in the given list, retiring the mapping it replaces.
        /// </summary>
        void AddOrUpdateAccountTypeAssociation(List<IAccountTypeAssociation> accountTypeAssociations,
            string accountingSystemId,
            AccountingAccountType accountType,
            string accountSubtype,
            IFileInformation fileInformation,
            string secondaryAccountingSystemId = null);

        /// <summary>
        /// Stores the mappings and moves the unposted items of the replaced mappings onto them.
        /// </summary>
        void SaveAccountingAccountMapping(List<IAccountTypeAssociation> accountAssociations);

        /// <summary>
        /// Gets the store's departments.
        /// </summary>
        IList<Department> GetDepartments();

        void UpdateAdjustmentItem(IAdjustmentPostingItem AdjustmentItem);

        /// <summary>
        /// Stores the mapping found for a ledger item.
        /// </summary>
        void UpdateGlItem(IGlPostingItem glPostingItem);

        /// <summary>
        /// Gets the current store accounting file information.
        /// </summary>
        IFileInformation GetCurrentStoreAccountingFileInformation();

        /// <summary>
        /// Updates the current store accounting file information.
        /// </summary>
        void UpdateCurrentStoreAccountingFilePath(string filePath);

        /// <summary>
        /// Sets the current store accounting file information.
        /// </summary>
        void SetCurrentStoreAccountingFileInformation(IFileInformation fileInformation);

        /// <summary>
        /// Updates the association postings.
        /// </summary>
        void UpdateAssociationPostings(IAccountTypeAssociation originalAccountTypeAssociation, IAccount originalAccount, IAccountTypeAssociation newAccountTypeAssociation, AccountingAccountType accountType, IFileInformation fileInformation);

        void AddOrUpdateAccountTypeAssociation(List<IAccountTypeAssociation> accountTypeAssociations, IAccount qbAccount, IAccount originalAccount, AccountingAccountType accountType, string accountSubtype, IFileInformation fileInformation, bool isSecondaryAccount = false, string secondaryAccountingSystemId = null);

        void UpdateAssociationWithSecondary(IAccountTypeAssociation accountTypeAssociation, string secondaryAssociationId);

        IFileInformation FileInformation { get; }

        void CheckAccountingRequirements();
    }
}
