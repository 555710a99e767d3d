/*
 * Posts general-ledger entries for one or more dates to the accounting integration, then marks
 * each stored GlPosting row as posted. Both public methods open the integration connection, call
 * PostGeneralLedgerEntryInternal for each date and close the connection in a finally block. The
 * internal method builds the entry through GeneralLedgerService and turns any exception into a
 * failed result, so one bad date does not stop the others. The two services are resolved lazily
 * through the service locator.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using TALLARIO.DataLayer;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Accounting.Interfaces;
using AxisBusinessService.Accounting.Model;
using AxisExceptionTypes.Accounting;
using AxisConstantLibrary;
using AxisConstantLibrary.Accounting.Interfaces;
using AxisExceptionTypes;
using Axis.Shared.Interfaces;
using Axis.Shared.Models;
using Dortador.Entity.Deployment;
using AxisBaseBusinessService.Interfaces;
using Axis.Enterprise;
using System.Transactions;

namespace AxisBusinessService.Accounting.Implementation
{
    /// <summary>
    /// IGeneralLedgerPostService default implementation.
    /// </summary>
    [Export(typeof(IGeneralLedgerPostService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class GeneralLedgerPostService : BusinessServiceBase, IGeneralLedgerPostService
    {
        /// <summary>
        /// Both fields are filled on first property access and reused for the life of this
        /// instance.
        /// </summary>
        private IAccountingService _accountingService;
        private IGeneralLedgerService _generalLedgerService;

        #region Properties

        /// <summary>
        /// Gets the AccountingService instance.
        /// </summary>
        public IAccountingService AccountingService
        {
            get { return _accountingService ?? (_accountingService = ServiceLocator.GetInstance<IAccountingService>()); }
        }

        /// <summary>
        /// Gets the GeneralLedgerService instance.
        /// </summary>
        public IGeneralLedgerService GeneralLedgerService
        {
            get
            {
                return _generalLedgerService ??
                       (_generalLedgerService = ServiceLocator.GetInstance<IGeneralLedgerService>());
            }
        }

        #endregion

        #region IGeneralLedgerPostService Members
        /// <summary>
        /// Posts the general ledger entries.
        /// </summary>
        /// <param name="entryDates">The entry and transaction dates to post G/L entries.</param>
        /// <returns>Post result</returns>
        public IList<IPostResult> PostGeneralLedgerEntries(IList<DateTime> entryDates)
        {
            var postResult = new List<IPostResult>();
            // The data access handle is disposed after the connection is closed, including when an
            // exception escapes.
            using (ServiceDataAccessHandle)
            {
                try
                {
                    // One integration connection serves every date in the list.
                    AccountingService.AccountingIntegration.OpenConnection();

                    // Dates are posted one after another, and results keep the input order. An
                    // empty list still opens and closes the connection.
                    entryDates.ToList().ForEach(
                        ed => postResult.Add(PostGeneralLedgerEntryInternal(ed)));
                }
                finally
                {
                    AccountingService.AccountingIntegration.CloseConnection();
                }
            }

            return postResult;
        }

        /// <summary>
        /// Posts the general ledger entries.
        /// </summary>
        /// <returns>Post result</returns>
        public IPostResult PostGeneralLedgerEntry(DateTime entryDate)
        {
            using (ServiceDataAccessHandle)
            {
                try
                {
                    AccountingService.AccountingIntegration.OpenConnection();

                    return PostGeneralLedgerEntryInternal(entryDate);
                }
                finally
                {
                    AccountingService.AccountingIntegration.CloseConnection();
                }
            }
        }

        /// <summary>
        /// Failures are recorded on the returned result, not thrown. A date is marked posted only
        /// after PostGlEntries returns without throwing.
        /// </summary>
        protected GeneralLedgerEntryPostResult PostGeneralLedgerEntryInternal(DateTime entryDate)
        {
            var postResult = new GeneralLedgerEntryPostResult(entryDate);

            try
            {
                var glEntry =  GeneralLedgerService.ConstructGeneralLedgerEntry(entryDate);

                // Any unmapped account stops this date before anything is sent; the exception is
                // caught below and reported as the error message.
                if(glEntry.MisssingMapping.Count > 0)
                {
                    throw new MissingMappingException(glEntry.MisssingMapping);
                }

                var entries = new List<IGeneralLedgerEntry> {glEntry};

                AccountingService.AccountingIntegration.PostGlEntries(entries);

                // If saving throws after the integration accepted the entry, the result still
                // reports failure.
                SaveGlEntry(glEntry);
            }
            catch (BusinessServiceException ex)
            {
                postResult.PostDate = entryDate;
                postResult.IsSuccess = false;
                postResult.ErrorMessage = ex.Message;
            }
            catch (Exception ex)
            {
                postResult.PostDate = entryDate;
                postResult.IsSuccess = false;
                postResult.ErrorMessage = ex.Message;
            }

            return postResult;
        }

        #endregion

        #region Private and Protected Methods
        /// <summary>
        /// Persisting a posted entry only updates its existing GlPosting row.
        /// </summary>
        protected void SaveGlEntry(IGeneralLedgerEntry entry)
        {
            CreateNewGlPosting(entry);
        }

        /// <summary>
        /// Loads the GlPosting by the entry's GlPostingId, stamps it with local current time and
        /// Posted status, then saves the unit of work. No new row is added.
        /// </summary>
        private void CreateNewGlPosting(IGeneralLedgerEntry domainEntry)
        {
            var glEntry = DataServiceUnitOfWork.DataAccessService.GetById<GlPosting>(domainEntry.GlPostingId);
            glEntry.PostDate = DateTime.Now;
            glEntry.PostStatus = (byte)AxisConstantLibrary.Accounting.JournalEntryPostStatus.Posted;

            DataServiceUnitOfWork.Save();
        }

        /// <summary>
        /// Adds one GlPostingItem per domain item to the data access service, linked to the given
        /// posting; this method does not call Save.
        /// </summary>
        protected void AddGlLineItems(GlPosting entry, IEnumerable<GeneralLedgerEntryItem> generalLedgerEntryItems)
        {
            foreach (var item in generalLedgerEntryItems.Select(domainEntry => CreateGlLineItem(entry, domainEntry)))
            {
                DataServiceUnitOfWork.DataAccessService.Add<GlPostingItem>(item);
            }
        }

        /// <summary>
        /// Only amount, post type, posting id and association id are copied; GlPostingItemId and
        /// AccountTypeId are left at their defaults.
        /// </summary>
        private GlPostingItem CreateGlLineItem(GlPosting entry, GeneralLedgerEntryItem domainEntry)
        {
            var newEntry =  new GlPostingItem
            {
                Amount = domainEntry.Amount,
                PostingType = domainEntry.PostType,
                GlPostingId = entry.GlPostingId,
                AccountingTypeAssociationId = domainEntry.AccountingTypeAssociationId
            };

            return newEntry;
        }

        #endregion
    }
}
