/*
 * Reads and saves how local accounts map to entities in an external accounting system for the
 * current store. File information comes from a deployment database, reached through a connection
 * string with any Entity Framework metadata stripped off. ProcessLinkedAccounts loads linked
 * accounts, attaches the candidate entity lists, preselects any existing mapping and records that
 * selection as the original. SaveAccountAssociations later writes back only the rows whose
 * selection moved away from that original, and saves nothing while an inactive entity is selected.
 * Services are resolved through the service locator on each call.
 */
namespace AxisBusinessService.Implementation.AccountingNew
{
    #region USING

    using System;
    using System.Collections.Generic;
    using System.ComponentModel.Composition;
    using System.Data.Entity;
    using System.Data.Entity.Core.Objects;
    using System.Linq;

    using Dortador.Common.EntityFramework.Common;
    using Dortador.Common.EntityFramework.Context;
    using Dortador.Entity.Deployment.DeploymentContext;

    using TALLARIO.DataLayer;

    using Axis.Shared.Common.Logging;

    using AxisBusinessService.Accounting.Interfaces;

    using AxisConstantLibrary;
    using AxisConstantLibrary.Accounting.Interfaces;

    using Microsoft.Practices.ServiceLocation;
    using AxisBusinessService.Implementation;
    using Axis.Shared.Interfaces;
    using AxisConstantLibrary.Interfaces;

    using FileInformation = AxisConstantLibrary.Accounting.Interfaces.IFileInformation;

    #endregion

    public static class AccountingHelpers
    {
        #region PUBLIC METHODS
        /// <summary>
        /// Finds the active file record for the configured store. If no store or active file
        /// matches, or composition fails, it returns a placeholder with an empty id and path but
        /// the current store id instead of null.
        /// </summary>
        public static FileInformation GetCurrentStoreAccountingFileInformation()
        {
            // Resolved outside the try block so the placeholder below can still read the store id.
            var appSetHelper = ServiceLocator.Current.GetInstance<IApplicationSettingsHelper>();

            try
            {
                var storeId = appSetHelper.GetStoreId();

                var connString = GetCleanConnectionString(ServiceLocator.Current.GetInstance<Func<string>>());
                // A new deployment context is built from the cleaned string on every call.
                var deployerContext = new DatabaseFactory<DeployerContext>().Get(connString);
                var store = deployerContext.CompanyStores.FirstOrDefault(cs => cs.CompanyStoreId == storeId);

                // If no store matches, no file is looked up and the placeholder is returned.
                var fileInformation = store == null ? null : deployerContext.FileInformations.FirstOrDefault(
                fi => fi.CompanyStoreId == store.CompanyStoreId && fi.Active);

                if (fileInformation != null)
                {
                    // StoreWins reloads the entity from the database and overwrites any values the
                    // context had cached, so callers see current data.
                    deployerContext.ObjectContext.Refresh(RefreshMode.StoreWins, fileInformation);
                    return fileInformation;
                }
            }
            catch (System.ComponentModel.Composition.CompositionException ex)
            {
                // Each composition error's exception text is added on its own line, so the log
                // shows every inner failure. Exceptions of other types are not caught here and
                // reach the caller.
                var compErrors = string.Empty;
                ex.Errors.ToList().ForEach(e => { compErrors += e.Exception + "\r\n"; });

                LogManager.WriteException(ex, "There was an error in GetCurrentStoreAccountingFileInformation\r\n" + compErrors);
            }

            return new Dortador.Entity.Deployment.Entities.FileInformation
            {
                FileInformationId = Guid.Empty,
                FilePath = string.Empty,
                CompanyStoreId = appSetHelper.GetStoreId()
            };
        }

        /// <summary>
        /// Reduces an Entity Framework connection string to its inner provider string and passes a
        /// plain string through unchanged. For example, "metadata=m;provider=p;provider connection
        /// string=\"DATA SOURCE=s;INITIAL CATALOG=c\"" becomes "DATA SOURCE=s;INITIAL CATALOG=c".
        /// </summary>
        public static string GetCleanConnectionString(Func<string> getConn)
        {
            var conn = getConn();
            // The check runs on a lowercased copy, so any casing of "metadata" counts. Later index
            // searches also use the lowercased text, and that index is then applied to the
            // original string.
            if (!conn.ToLower().Contains("metadata"))
            {
                return conn;
            }

            // When the Entity framework is being used for context, the normal platform specific connection string builder cannot be used. Instead a substring is needed.
            // This assumes that the connection string is built when the poser is built because we are messaging the connection string after its been defined
            // Format is: "metadata=...;provider=System.Data.SqlClient;provider connection string="DATA SOURCE=...;INITIAL CATALOG=...;...;MultipleActiveResultSets=True""
            conn = conn.Substring(conn.ToLower().IndexOf("connection string=\"", StringComparison.Ordinal) + "connection string=\"".Length);
            // Drops the closing quote that follows the final setting, so
            // "...;MultipleActiveResultSets=True\"" becomes "...;MultipleActiveResultSets=True".
            conn = conn.Remove(conn.LastIndexOf("\"", StringComparison.Ordinal));
            // The result is the text between the quote that opens the key and the last quote in
            // the string.
            return conn;
        }

        /// <summary>
        /// Appends freshly fetched linked accounts to linkedAccounts without clearing it. Each
        /// account gets both candidate entity lists and, when an association is found, its current
        /// primary and secondary selections.
        /// </summary>
        public static void ProcessLinkedAccounts(
            Func<DbContext, IList<ILinkedAccount>> fetchLinkedAccounts, 
            List<IBaseAccountingEntityFields> previouslyMappedEntities, 
            List<IBaseAccountingEntityFields> secondaryMappedEntities, 
            AccountingAccountType accountType, 
            List<IAccountTypeAssociation> accountTypeAssociations, 
            ICollection<ILinkedAccount> linkedAccounts)
        {
            IList<ILinkedAccount> linkedAccs;

            // The context exists only for the fetch delegate and is disposed before any account is
            // processed.
            using (var context = new TALLARIOEntities())
            {
                linkedAccs = fetchLinkedAccounts(context);
            }

            var appSetHelper = ServiceLocator.Current.GetInstance<IApplicationSettingsHelper>();
            var accountingService = ServiceLocator.Current.GetInstance<IAccountingService>();

            foreach (var linkedAccount in linkedAccs)
            {
                {
                    // Every linked account shares the same two list instances.
                    linkedAccount.MappedEntityList = previouslyMappedEntities;
                    linkedAccount.SecondaryMappedEntityList = secondaryMappedEntities;

                    IAccountTypeAssociation accountTypeAssociation = null;
                    // A non-null but empty association list is treated as having nothing stored
                    // yet. A match is then guessed by comparing entity names with the display name
                    // while ignoring case, so an entity "SALES" matches display name "Sales". This
                    // built association is not saved here, and a null list goes to the else
                    // branch.
                    if ((accountTypeAssociations != null) && (accountTypeAssociations.Count == 0))
                    {
                        var mappedEntity = linkedAccount.MappedEntityList.FirstOrDefault(mel => string.Compare(mel.Name, linkedAccount.DisplayName, StringComparison.InvariantCultureIgnoreCase) == 0);
                        if (mappedEntity != null)
                        {
                            accountTypeAssociation = new AccountTypeAssociation
                                                         {
                                                             AccountingAccount = accountType,
                                                             AccountingSystemId = mappedEntity.Id,
                                                             CompanyStoreId = appSetHelper.GetStoreId()
                                                         };
                        }
                    }
                    else
                    {
                        // The association for this account type is picked by the account's
                        // DatabaseIdentifier through the accounting service.
                        accountTypeAssociation = accountingService.GetAccountTypeAssociationBySubtype(accountTypeAssociations, accountType, linkedAccount.DatabaseIdentifier);
                    }

                    if (accountTypeAssociation != null)
                    {
                        // Previously mapped account?
                        linkedAccount.SelectedMappedEntity = linkedAccount.MappedEntityList.FirstOrDefault(me => me.Id == accountTypeAssociation.AccountingSystemId);

                        // Check to see if this is a mapping with multiple accounts, so we can select the secondary account if applicable
                        if (accountTypeAssociation.SecondaryAccountingSystemId != null)
                        {
                            linkedAccount.SelectedSecondaryMappedEntity = linkedAccount.SecondaryMappedEntityList.FirstOrDefault(me => me.Id == accountTypeAssociation.SecondaryAccountingSystemId);
                        }
                    }
                }

                // to track what has been changed...at the end of the day..we only want to save changes and not explicitly save all since that will slow things way down...
                linkedAccount.OriginalSelectedMappedEntity = linkedAccount.SelectedMappedEntity;

                linkedAccounts.Add(linkedAccount);
            }
        }

        /// <summary>
        /// Returns false and saves nothing when any selected primary or secondary entity is
        /// inactive, putting their names in inactiveAccountNames. Otherwise it adds or updates
        /// associations for changed selections, saves the full mapping list and returns true.
        /// </summary>
        public static bool SaveAccountAssociations(IAccountingService accountingService, AccountingAccountType accountType, ICollection<ILinkedAccount> linkedAccounts, FileInformation currentFileInformation, out ICollection<string> inactiveAccountNames)
        {
            // Map accounting services
            var accountTypeAssociations = accountingService.GetCurrentAccountingAccountMappingByAccountType(accountType);

            // The inactive check runs before any association is touched, so no change is written
            // while an inactive entity is selected.
            inactiveAccountNames = GetInactiveSelectedAccountNames(linkedAccounts);
            if (inactiveAccountNames.Count == 0)
            {
                // A change means a different object reference from the snapshot taken in
                // ProcessLinkedAccounts, so untouched rows are skipped.
                foreach (var linkedAccount in linkedAccounts.Where(x => x.SelectedMappedEntity != x.OriginalSelectedMappedEntity))
                {
                    // A selection cleared to null counts as a change but is skipped here, so no
                    // association is removed.
                    if (linkedAccount.SelectedMappedEntity != null)
                    {
                        if (linkedAccount.SelectedSecondaryMappedEntity != null)
                        {
                            // This select mapped entity has a subset account, which is a little different
                            accountingService.AddOrUpdateAccountTypeAssociation(accountTypeAssociations, linkedAccount.SelectedMappedEntity.Id, accountType, linkedAccount.DatabaseIdentifier, currentFileInformation, linkedAccount.SelectedSecondaryMappedEntity.Id);
                        }
                        else
                        {
                            accountingService.AddOrUpdateAccountTypeAssociation(accountTypeAssociations, linkedAccount.SelectedMappedEntity.Id, accountType, linkedAccount.DatabaseIdentifier, currentFileInformation);
                        }
                    }
                }

                // Saves the whole list fetched at the start, including entries the loop did not
                // touch.
                accountingService.SaveAccountingAccountMapping(accountTypeAssociations);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gives one name per account whose primary or secondary selection is inactive. The name
        /// comes from the primary selection when one is set, else from the secondary. For example,
        /// an active primary "Cash" with an inactive secondary "Petty" yields "Cash".
        /// </summary>
        private static ICollection<string> GetInactiveSelectedAccountNames(IEnumerable<ILinkedAccount> linkedAccounts)
        {
            return linkedAccounts.Where(linkedAccount => ((linkedAccount.SelectedMappedEntity != null && !linkedAccount.SelectedMappedEntity.Active) 
                || (linkedAccount.SelectedSecondaryMappedEntity != null && !linkedAccount.SelectedSecondaryMappedEntity.Active))).Select(linkedAccount => (linkedAccount.SelectedMappedEntity ?? linkedAccount.SelectedSecondaryMappedEntity).Name).ToList();
        }
        #endregion PUBLIC METHODS
    }
}
