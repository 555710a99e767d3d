/*
 * Keeps a store's accounting setup: the file record for its accounting company file, and account
 * type associations that map local ids to accounts in the accounting system. The constructor fixes
 * the store id and reads the store's accounting package, so every query here is scoped to one
 * store. Association changes are written through the deployment context and through short-lived
 * TALLARIOEntities contexts, and unposted adjustment, payables and GL items are repointed to the
 * new association. The list-based AddOrUpdateAccountTypeAssociation overload fills a shared
 * _oldAssociation list, which SaveAccountingAccountMapping reads and clears, so that overload must
 * run before the save. The integration for the package is resolved through ServiceLocator and
 * cached only after its requirements check passes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data.Entity;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using TALLARIO.DataLayer;
using Dortador.Common.EntityFramework.Common;
using Dortador.Entity.Deployment;
using Dortador.Entity.Deployment.DeploymentContext;
using Dortador.Entity.Deployment.Entities;
using Dortador.Entity.Deployment.Extensions;
using Dortador.Entity.Deployment.Repository;
using AxisBusinessService.Accounting.Interfaces;
using AxisBusinessService.Implementation.AccountingNew;
using AxisConstantLibrary;
using AxisConstantLibrary.Accounting.Interfaces;
using AxisConstantLibrary.Interfaces;
using Axis.Shared.Models;
using Axis.Enterprise.Models;
using Axis.Shared.Common.Helpers;
using Axis.Shared.Interfaces;
using AxisBusinessService.Model;
using Microsoft.Practices.ServiceLocation;

namespace AxisBusinessService.Accounting.Implementation
{
    /// <summary>
    /// Exported to MEF as IAccountingService with NonShared creation, so each import gets its own
    /// instance and, with it, its own _oldAssociation list and cached file and integration values.
    /// </summary>
    [Export(typeof(IAccountingService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class AccountingService : IAccountingService
    {
        /// <summary>
        /// Opened once in the constructor from the cleaned connection string. It is used for file
        /// records, associations, departments and GL items, and is saved directly or through repos
        /// built on it.
        /// </summary>
        private readonly DeployerContext _context;
        /// <summary>
        /// Read once at construction. Every association and file query filters on it, and new
        /// associations are stamped with it.
        /// </summary>
        private readonly int _storeId;
        /// <summary>
        /// Filled on first read of FileInformation and then reused for the life of the instance.
        /// </summary>
        private IFileInformation _fileInformation;
        /// <summary>
        /// Set only by the AccountingIntegration getter, and only after CheckAccountingRequirements
        /// has passed.
        /// </summary>
        private IAccountingIntegration _accountingIntegration;

        #region Constructors

        /// <summary>
        /// MEF supplies both arguments. The connection string comes as a delegate, which the helper
        /// reads and cleans before the context is opened.
        /// </summary>
        [ImportingConstructor]
        public AccountingService(Func<string> getConnectionString, IApplicationSettingsHelper applicationSettingsHelper)
        {
            var cleanConnectionString = AccountingHelpers.GetCleanConnectionString(getConnectionString);
            var databaseFactory = new DatabaseFactory<DeployerContext>();
            _context = databaseFactory.Get(cleanConnectionString);

            _storeId = applicationSettingsHelper.GetStoreId();

            // If no CompanyStores row has this store id, construction fails with a generic
            // Exception, so no instance exists without an accounting package.
            var companyStore = _context.CompanyStores.FirstOrDefault(cs => cs.CompanyStoreId == _storeId);
            if (companyStore == null)
            {
                throw new Exception("There was an error loading Accounting Setup.");
            }

            // AccountingPackage is get-only and set only here. It keys the integration lookup and
            // names the system in error messages.
            AccountingPackage = companyStore.AccountingPackage;
        }

        #region Convert to AccountingAccountType

        /// <summary>
        /// Gets the current store accounting file information.
        /// </summary>
        /// <returns>A <see cref="FileInformation"/> entity from the database</returns>
        public IFileInformation GetCurrentStoreAccountingFileInformation()
        {
            // Delegates to the helper and does not use _context or _storeId.
            return AccountingHelpers.GetCurrentStoreAccountingFileInformation();
        }

        /// <summary>
        /// Updates the current store accounting file information.
        /// </summary>
        /// <param name="filePath">The file path.</param>
        public void UpdateCurrentStoreAccountingFilePath(string filePath)
        {
            // Takes the current store's file record, preferring an active one; if none exists the
            // helper's current file is used and then added, since it has no id.
            IFileInformation fileInformation = _context.FileInformations
                .Where(fi => fi.CompanyStoreId == _storeId)
                .OrderByDescending(fi => fi.Active)
                .FirstOrDefault();

            //if there are not file informations, get the current accounting file info
            fileInformation = fileInformation ?? GetCurrentStoreAccountingFileInformation();

            //update the file path
            fileInformation.FilePath = filePath;

            //make sure the file information is active
            if (!fileInformation.Active) fileInformation.Active = true;
            // The repo wraps the same _context, so Commit saves through it.
            using (FileInformationRepo fileInformationRepo = new FileInformationRepo(_context))
            {
                //if the file information does not have an id, then add it -- else update it
                if (fileInformation.FileInformationId == Guid.Empty)
                {
                    // A Guid.Empty id marks a record that is not yet stored, such as the helper's
                    // fallback record, so it is added instead of updated. The interface is cast to
                    // the deployment entity type for the repo.
                    fileInformationRepo.Add(fileInformation as Dortador.Entity.Deployment.Entities.FileInformation);
                }
                else
                {
                    fileInformationRepo.Update(fileInformation as Dortador.Entity.Deployment.Entities.FileInformation);
                }

                //commit the changes
                fileInformationRepo.Commit();
            }
        }

        /// <summary>
        /// Sets the current store accounting file information.
        /// </summary>
        /// <param name="fileInformation">The file information.</param>
        public void SetCurrentStoreAccountingFileInformation(IFileInformation fileInformation)
        {
            //for all active file information records, set them to inactive for current store id
            _context.FileInformations
                .Where(fi => fi.CompanyStoreId == _storeId && fi.Active)
                .ToList()
                .ForEach(fi => fi.Active = false);


            // The deactivations above and this insert are saved together. AcceptAllChanges then
            // marks every tracked entity unchanged, so later saves on _context do not write them
            // again.
            _context.FileInformations.Add((Dortador.Entity.Deployment.Entities.FileInformation) fileInformation);
            _context.SaveChanges();
            _context.ObjectContext.AcceptAllChanges();
        }

        /// <summary>
        /// Gets the current accounting account mapping.
        /// </summary>
        /// <returns></returns>
        public List<IAccountTypeAssociation> GetCurrentAccountingAccountMapping()
        {
            // Returns every association for the store, active or not, across all file records.
            return _context.AccountTypeAssociations.Where(ata => ata.CompanyStoreId == _storeId).ToList<IAccountTypeAssociation>();
        }
        /// <summary>
        /// Gets the current accounting account mapping.
        /// </summary>
        /// <returns></returns>
        public List<IAccountTypeAssociation> GetCurrentAccountingAccountMappingByAccountType(AccountingAccountType accountType)
        {
            // Matches only active rows whose AccountTypeId equals the enum's integer value.
            return _context.AccountTypeAssociations.Where(ata => ata.CompanyStoreId == _storeId && ata.Active && ata.AccountTypeId == (int)accountType).ToList<IAccountTypeAssociation>();
        }

        /// <summary>
        /// Updates the association postings.
        /// </summary>
        /// <param name="originalAccountTypeAssociation">The original account type association.</param>
        /// <param name="originalAccount">The original account.</param>
        /// <param name="newAccountTypeAssociation">The new account type association.</param>
        /// <param name="accountType">Type of the account.</param>
        public void UpdateAssociationPostings(IAccountTypeAssociation originalAccountTypeAssociation, IAccount originalAccount, IAccountTypeAssociation newAccountTypeAssociation, AccountingAccountType accountType, IFileInformation fileInformation)
        {
            // Works in its own TALLARIOEntities context, not _context. Changes made here are saved
            // only by the two SaveChanges calls inside this block.
            using (var entities = new TALLARIOEntities())
            {
                // An association with an empty id is new. It gets the common fields and is added,
                // and the save below stores it before any posting item is pointed at its id.
                if (newAccountTypeAssociation.AccountingTypeAssociationId == Guid.Empty)
                {
                    VALSAVEX.Common.Infrastructure.Resources.HelperFunctions.SetCommonFields(newAccountTypeAssociation as TALLARIO.DataLayer.AccountTypeAssociation);
                    entities.AccountTypeAssociations.Add(newAccountTypeAssociation as TALLARIO.DataLayer.AccountTypeAssociation);
                }

                entities.SaveChanges();


                // Adjustment and payables items are repointed only for the Inventory, OtherIncome
                // and Income types, or when the new association's local id is 4500, 4400, 4100 or
                // 4000. Adjustments must also be active, and both kinds must be unposted and share
                // the new association's local id.
                if (accountType == AccountingAccountType.Inventory || 
                    accountType == AccountingAccountType.OtherIncome ||
                    accountType == AccountingAccountType.Income ||
                    newAccountTypeAssociation.LocalSystemId == "4500" || 
                    newAccountTypeAssociation.LocalSystemId == "4400" || 
                    newAccountTypeAssociation.LocalSystemId == "4100" || 
                    newAccountTypeAssociation.LocalSystemId == "4000")
                {
                    (from a in entities.Adjustment
                     join ai in entities.AdjustmentItem on a.AdjustmentId equals ai.AdjustmentId
                     where a.Active &&
                     a.PostStatus == (int)AxisConstantLibrary.Accounting.JournalEntryPostStatus.NotPosted &&
                     ai.LocalSystemId == newAccountTypeAssociation.LocalSystemId
                     select ai).ToList().Foreach(ai =>
                     {
                         ai.AccountingTypeAssociationId = newAccountTypeAssociation.AccountingTypeAssociationId;
                     });

                    (from ap in entities.ApPostings
                     join api in entities.ApPostingItems on ap.ApPostingId equals api.ApPostingId
                     where ap.PostStatus == (int)AxisConstantLibrary.Accounting.JournalEntryPostStatus.NotPosted &&
                     api.LocalSystemId == newAccountTypeAssociation.LocalSystemId
                     select api).ToList().Foreach(api =>
                     {
                         api.AccountingTypeAssociationId = newAccountTypeAssociation.AccountingTypeAssociationId;
                     });
                }
                (from gl in entities.GlPostings
                 join gli in entities.GlPostingItems on (Guid?)gl.GlPostingId equals gli.GlPostingId
                 where gl.PostStatus == (int)AxisConstantLibrary.Accounting.JournalEntryPostStatus.NotPosted &&
                 gli.LocalSystemId == newAccountTypeAssociation.LocalSystemId &&
                 (gli.AccountTypeId == (int)accountType || gli.LocalSystemId == "5" || gli.LocalSystemId == "11")
                 select gli).ToList().Foreach(gli =>
                 {
                     // GL items are repointed for every account type. Each one must be unposted
                     // and share the new association's local id, and must either match the account
                     // type or have local id "5" or "11".
                     gli.AccountingTypeAssociationId = newAccountTypeAssociation.AccountingTypeAssociationId;
                 });

                // A null original leaves every earlier association active. Otherwise it is
                // deactivated both on the passed object and on its stored row in this context.
                if (originalAccountTypeAssociation != null)
                {
                    originalAccountTypeAssociation.Active = false;
                    entities.AccountTypeAssociations.Where(x => x.AccountingTypeAssociationId == originalAccountTypeAssociation.AccountingTypeAssociationId)
                        .ToList()
                        .Foreach(x => { x.Active = false; });
                }

                // One save commits the item repointing and the deactivation together.
                entities.SaveChanges();
            }
        }

        /// <summary>
        /// Saves each association in turn, then repoints items from the associations recorded in
        /// _oldAssociation to their active replacements. A TALLARIO-typed new association is saved
        /// at once in its own context, and any other new one is added to _context.
        /// </summary>
        public void SaveAccountingAccountMapping(List<IAccountTypeAssociation> accountAssociations)
        {
            //save each of the accounting account mappings
            foreach (var association in accountAssociations)
            {
                // An empty id means the association has never been stored.
                if (association.AccountingTypeAssociationId == Guid.Empty)
                {
                    var dataLayerAssociation = association as TALLARIO.DataLayer.AccountTypeAssociation;
                    if (dataLayerAssociation != null)
                    {
                        using (var entities = new TALLARIOEntities())
                        {
                            VALSAVEX.Common.Infrastructure.Resources.HelperFunctions.SetCommonFields(dataLayerAssociation);
                            entities.AccountTypeAssociations.Add(dataLayerAssociation);
                            entities.SaveChanges();
                        }
                    }
                    else
                    {
                        _context.AccountTypeAssociations.Add((Dortador.Entity.Deployment.Entities.AccountTypeAssociation)association);
                    }
                }
                else
                {
                    // An existing association is attached and marked Modified, so all of its
                    // columns are written on save, not only the ones that changed.
                    _context.AccountTypeAssociations.Attach((Dortador.Entity.Deployment.Entities.AccountTypeAssociation)association);
                    _context.Entry(association).State = EntityState.Modified;
                }

                // _context is saved after every item, so an item that fails leaves the items
                // before it already stored.
                _context.SaveChanges();
                _context.ObjectContext.AcceptAllChanges();
            }
            
            // Re-read after the saves, so it holds the rows just written. It is the pool of
            // replacements for the recorded old associations.
            var currentAccountingAccountMapping = GetCurrentAccountingAccountMapping();

            // An empty list skips the repointing and leaves _oldAssociation as it is for a later
            // save.
            if (accountAssociations.Any())
            {
                var associtaionToReturn = currentAccountingAccountMapping.AsEnumerable();

                if(_oldAssociation !=null)
                using (var entities = new TALLARIOEntities())
                {
                    // Each recorded old association is matched against current rows that are
                    // active, on the current file, and share its local id and account type. If two
                    // rows match, both are applied in order, and the items end up on the last one.
                    foreach (var association in _oldAssociation)
                    {
                        // The current file record is fetched again for each old association, not
                        // taken from the cached FileInformation.
                        var fileInformation = AccountingHelpers.GetCurrentStoreAccountingFileInformation();
                        foreach (var at in associtaionToReturn.Select(x=>x).Where(x=>x.LocalSystemId == association.LocalSystemId && x.Active && x.AccountTypeId == association.AccountTypeId && x.FileInformationId == fileInformation.FileInformationId).ToList())
                        {

                            // Adjustment items are repointed for the local id only when active
                            // and unposted, like the payables items below.
                            var adj = (from a in entities.Adjustment
                                join ai in entities.AdjustmentItem on a.AdjustmentId equals ai.AdjustmentId
                                where  a.Active &&
                                       a.PostStatus == (int)AxisConstantLibrary.Accounting.JournalEntryPostStatus.NotPosted &&
                                       ai.LocalSystemId == association.LocalSystemId
                                select ai).ToList();

                            adj.Foreach(ai =>
                            {
                                ai.AccountingTypeAssociationId = at.AccountingTypeAssociationId;
                            });

                            // GL items are chosen only by the old association's id, with no
                            // post-status or local-id filter, so every item still on that id
                            // moves.
                            var glItems =  (from gl in entities.GlPostings
                                join gli in entities.GlPostingItems on (Guid?)gl.GlPostingId equals gli.GlPostingId
                                where 
                                gli.AccountingTypeAssociationId == association.AccountingTypeAssociationId
                                 select gli).ToList();

                            glItems.Foreach(gli =>
                            {
                                gli.AccountingTypeAssociationId = at.AccountingTypeAssociationId;
                            });

                            // Payables items are chosen by local id and unposted status, as in
                            // UpdateAssociationPostings.
                            var apItems =  (from ap in entities.ApPostings
                                join api in entities.ApPostingItems on ap.ApPostingId equals api.ApPostingId
                                where ap.PostStatus == (int)AxisConstantLibrary.Accounting.JournalEntryPostStatus.NotPosted &&
                                      api.LocalSystemId == association.LocalSystemId
                                select api).ToList();

                            apItems.Foreach(api =>
                            {
                                api.AccountingTypeAssociationId = at.AccountingTypeAssociationId;
                            });
                        }
                    }
                    // One save covers the repointing for all old associations.
                    entities.SaveChanges();
                }
                // Clearing after a non-empty save stops the same old associations from being
                // repointed again on the next call.
                _oldAssociation.Clear();
            }
        }

        /// <summary>
        /// Finds the association for the original account, if one is given, and one for the new
        /// account (qbAccount). Both must be active and match the account type, subtype and file.
        /// When there is no match for the new account, one is built and appended to the list, and
        /// both are then passed to UpdateAssociationPostings.
        /// </summary>
        public void AddOrUpdateAccountTypeAssociation(List<IAccountTypeAssociation> accountTypeAssociations, 
            IAccount qbAccount, 
            IAccount originalAccount, 
            AccountingAccountType accountType, 
            string accountSubtype,
            IFileInformation fileInformation,
            bool isSecondaryAccount = false, 
            string secondaryAccountingSystemId = null)
        {
            // A null originalAccount gives a null original association, so
            // UpdateAssociationPostings deactivates nothing.
            var originalAssociation = originalAccount != null ?
            accountTypeAssociations.FirstOrDefault(a => a.Active && a.AccountTypeId == (byte)accountType && a.AccountingSystemId == originalAccount.Id && a.LocalSystemId == accountSubtype && a.FileInformationId == fileInformation.FileInformationId) : null;

            //see if the account already exists in the database, if so, use it
            var changeableAssociation =
            accountTypeAssociations.FirstOrDefault(x => x.Active &&
                                                        x.AccountTypeId ==
                                                        (byte)accountType &&
                                                        x.AccountingSystemId == qbAccount.Id &&
                                                        x.LocalSystemId == accountSubtype &&
                                                        x.FileInformationId == fileInformation.FileInformationId)
                    ??
                accountTypeAssociations.FirstOrDefault(x => x.Active &&
                                                            x.AccountTypeId ==
                                                            (byte)accountType &&
                                                            x.AccountingSystemId == qbAccount.Id &&
                                                            x.LocalSystemId == accountSubtype &&
                                                            x.FileInformationId == fileInformation.FileInformationId);

            // A built association is only in the caller's list at this point.
            // UpdateAssociationPostings adds it to the database when its id is still Guid.Empty.
            var changeableAccountTypeAssociation = changeableAssociation ??
                                                   AddAccountTypeAssociation(accountTypeAssociations,
                                                       qbAccount.Id,
                                                       accountType,
                                                       accountSubtype, fileInformation,
                                                       secondaryAccountingSystemId);


            UpdateAssociationPostings(originalAssociation, originalAccount,
                changeableAccountTypeAssociation, accountType, fileInformation);
        }


        /// <summary>
        /// Filled by the overload below and read and cleared by SaveAccountingAccountMapping. It is
        /// per instance, so both calls must go to the same service object.
        /// </summary>
        private readonly List<IAccountTypeAssociation> _oldAssociation = new List<IAccountTypeAssociation>();
        /// <summary>
        /// Deactivates the list's associations for this subtype, store and file, then appends a new
        /// one, unless the given account is already active for the subtype. The stored copy of each
        /// active association on the file is recorded for a later SaveAccountingAccountMapping.
        /// </summary>
        public void AddOrUpdateAccountTypeAssociation(List<IAccountTypeAssociation> accountTypeAssociations,
            string accountingSystemId,
            AccountingAccountType accountType,
            string accountSubtype,
            IFileInformation fileInformation,
            string secondaryAccountingSystemId = null)
        {
            // The file is compared with == against the passed object, not by FileInformationId.
            foreach (var accountTypeAssociation in accountTypeAssociations.Where(x => x.Active && x.FileInformation == fileInformation))
            {

                using (var entities = new TALLARIOEntities())
                {
                    // Every active association on the file is recorded, not only those for this
                    // subtype. If several stored rows share the id, the one with the latest
                    // UpdatedDate is taken.
                    var former = entities.AccountTypeAssociations.Where(
                            x => x.AccountingTypeAssociationId == accountTypeAssociation.AccountingTypeAssociationId)
                        .OrderByDescending(x => x.UpdatedDate).FirstOrDefault();
                        
                    if (former != null)
                    _oldAssociation.Add(former);
                }

                if (accountSubtype == accountTypeAssociation.LocalSystemId && _storeId == accountTypeAssociation.CompanyStoreId && fileInformation.FileInformationId == accountTypeAssociation.FileInformationId)
                {
                    // The secondary id is written before the early return, so it is kept even when
                    // nothing else changes.
                    if (secondaryAccountingSystemId != null)
                    {
                        accountTypeAssociation.SecondaryAccountingSystemId = secondaryAccountingSystemId;
                    }

                    if (accountTypeAssociation.AccountingSystemId == accountingSystemId && accountTypeAssociation.Active)
                    {
                        // The given account is already active for this subtype, so the method
                        // stops. Nothing new is added, and later list items are neither recorded
                        // nor deactivated.
                        return;
                    }
                    else if(accountTypeAssociation.LocalSystemId != "4400")
                    {
                        // Other associations for the subtype are deactivated, except local id
                        // "4400", which stays active beside the new one.
                        accountTypeAssociation.Active = false;
                    }
                }
            }
            // An empty id only deactivates, and adds no new association. A null id throws at
            // Length.
            if (accountingSystemId.Length > 0)
            {
                AddAccountTypeAssociation(accountTypeAssociations, accountingSystemId, accountType,
                    accountSubtype, fileInformation, secondaryAccountingSystemId);
            }
        }

        /// <summary>
        /// Builds an active TALLARIO association for this store and file and appends it to the
        /// caller's list. Nothing is saved here; callers persist it later.
        /// </summary>
        private IAccountTypeAssociation AddAccountTypeAssociation(IList<IAccountTypeAssociation> accountTypeAssociations,
            string accountingSystemId,
            AccountingAccountType accountType,
            string accountSubtype,
            IFileInformation fileInformation,
            string secondaryAccountingSystemId = null)
        {
            var accountTypeAssociationToReturn = new TALLARIO.DataLayer.AccountTypeAssociation()
            {
                FileInformationId = fileInformation.FileInformationId,
                Active = true,
                CompanyStoreId = _storeId,
                AccountingAccount = accountType,
                LocalSystemId = accountSubtype,
                AccountingSystemId = accountingSystemId,
                SecondaryAccountingSystemId = secondaryAccountingSystemId
            };

            // Appending lets later lookups in the same list find it before it is saved.
            accountTypeAssociations.Add(accountTypeAssociationToReturn);
            return accountTypeAssociationToReturn;
        }

        /// <summary>
        /// Changes only the stored row, not the passed object. If no row has that id, it returns
        /// without saving.
        /// </summary>
        public void UpdateAssociationWithSecondary(IAccountTypeAssociation accountTypeAssociation, string secondaryAssociationId)
        {
            using (var entities = new TALLARIOEntities())
            {

                var association = entities.AccountTypeAssociations.FirstOrDefault(x => x.AccountingTypeAssociationId == accountTypeAssociation.AccountingTypeAssociationId);
                if (association == null) return;

                association.SecondaryAccountingSystemId = secondaryAssociationId;
                
                entities.SaveChanges();
            }


        }

        #endregion

        public AccountingPackageType AccountingPackage { get; }


        /// <summary>
        /// Loaded once per instance. A file record set later through
        /// SetCurrentStoreAccountingFileInformation is not seen by this instance.
        /// </summary>
        public IFileInformation FileInformation
        {
            get
            {
                return _fileInformation ??
                       (_fileInformation = AccountingHelpers.GetCurrentStoreAccountingFileInformation());
            }
        }

        /// <summary>
        /// Resolves the integration registered under the package's integer value, for example key
        /// "2" for a package whose value is 2. It then asks that integration whether its
        /// requirements are met, and it fills the issue list.
        /// </summary>
        public void CheckAccountingRequirements()
        {
            List<string> accountingIssues = new List<string>();
            bool accountingReq;
            try
            {
                // Any failure in resolving or checking becomes a BusinessServiceException that
                // names the package and asks for it and its SDK to be installed.
                accountingReq = ServiceLocator.Current.GetInstance<IAccountingIntegration>(((int)AccountingPackage).ToString(CultureInfo.InvariantCulture)).AccountingRequirementsMet(accountingIssues);
            }
            catch
            {
                var system = AccountingPackage.ToString();
                throw new AxisExceptionTypes.BusinessServiceException(
                    $"Unable to Communicate with {system}.\n Please be sure:\n1. {system} is installed\n2. If {system} SDK is required that it is installed");
            }
            if (!accountingReq)
            {
                // A missing-requirements result surfaces with its list of issues.
                throw new AxisExceptionTypes.BusinessServiceException(string.Format("The following Accounting Requirements are missing:\n{0}", string.Join("\n", accountingIssues)));
            }
        }

        /// <summary>
        /// Gets the accounting service.
        /// </summary>
        /// <value>
        /// The accounting service.
        /// </value>
        /// <remarks>
        /// Gets the service for the respective accounting package.
        /// </remarks>
        public IAccountingIntegration AccountingIntegration
        {
            get
            {
                // The check runs before caching and throws when it fails, so only a passing
                // integration is stored. It resolves the integration again rather than reusing the
                // instance used for the check.
                if (_accountingIntegration == null)
                {
                    CheckAccountingRequirements();
                    _accountingIntegration = ServiceLocator.Current.GetInstance<IAccountingIntegration>(((int)AccountingPackage).ToString(CultureInfo.InvariantCulture));
                }
                return _accountingIntegration;
            }
        }

        #endregion //Constructors

        #region Public Methods

        /// <summary>
        /// Uses the cached FileInformation. When several associations match, LastOrDefault returns
        /// the last one in collection order. Local ids are compared case-insensitively under the
        /// current culture.
        /// </summary>
        public IAccountTypeAssociation GetAccountTypeAssociationBySubtype(ICollection<IAccountTypeAssociation> accountTypeAssociations, AccountingAccountType accountType, string localSystemId)
        {
            IFileInformation fileInformation = FileInformation;
            return accountTypeAssociations.LastOrDefault(ata =>
                                                            ata.CompanyStoreId == _storeId &&
                                                            ata.Active &&
                                                            ata.AccountTypeId == (byte)accountType &&
                                                            string.Equals(ata.LocalSystemId, localSystemId, StringComparison.CurrentCultureIgnoreCase) && 
                                                            ata.FileInformationId == fileInformation.FileInformationId);
        }

        public IList<Dortador.Entity.Deployment.Entities.Department> GetDepartments()
        {
            // Distinct is applied to the whole Departments set.
            return _context.Departments.Distinct().ToList();
        }

        public void UpdateAdjustmentItem(IAdjustmentPostingItem AdjustmentItem)
        {
            using (GlPostItemRepo repo = new GlPostItemRepo(_context))
            {
            }
        }

        public void UpdateGlItem(AxisConstantLibrary.Accounting.Interfaces.IGlPostingItem glPostingItem)
        {
            using (GlPostItemRepo repo = new GlPostItemRepo(_context))
            {
                // The item is loaded by id through a repo on _context, changes from the passed
                // item, cast to the entity type, are copied onto it, and Commit saves them.
                var GlPosting = repo.GetById(glPostingItem.GlPostingItemId);
                GlPosting.UpdateCurrentWithChanges(glPostingItem as Dortador.Entity.Deployment.Entities.GlPostingItem);
                repo.Commit();
            }
        }
        #endregion //Public Methods
    }
}
