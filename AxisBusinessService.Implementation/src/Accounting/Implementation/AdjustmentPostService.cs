/*
 * Posts accounting adjustments to the accounting integration and then marks each one as posted in
 * the database. The public methods open the integration connection and close it in a finally
 * block. Around that connection they post each id through PostAdjustmentEntryInternal, which
 * builds the entry with IAdjustmentService and refuses entries with missing mappings. Any
 * exception is turned into a failed result instead of being rethrown, so a batch continues past a
 * bad id. Both helper services are resolved lazily from the ServiceLocator on first use.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using TALLARIO.DataLayer;
using AxisBusinessService.Accounting.Interfaces;
using AxisBusinessService.Accounting.Model;
using AxisExceptionTypes;
using AxisExceptionTypes.Accounting;
using AxisBaseBusinessService.Implementation;
using System;

namespace AxisBusinessService.Accounting.Implementation
{
    [Export(typeof(IAdjustmentPostService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class AdjustmentPostService : BusinessServiceBase, IAdjustmentPostService
    {
        private IAccountingService _accountingService;
        private IAdjustmentService _adjustmentService;

        public IAccountingService AccountingService
        {
            get
            {
                // Resolved on first access and cached for the rest of this instance's life.
                return _accountingService ?? (_accountingService = ServiceLocator.GetInstance<IAccountingService>());
            }
        }

        public IAdjustmentService AdjustmentService
        {
            get
            {
                return _adjustmentService ?? (_adjustmentService = ServiceLocator.GetInstance<IAdjustmentService>());
            }
        }


        /// <summary>
        /// AddRange enumerates the lazy Select inside the try block, so every id is posted while
        /// the connection is still open.
        /// </summary>
        public IList<IAdjustmentEntryPostResult> PostAdjustmentEntries(IList<Guid> AdjustmentID)
        {
            var postResults = new List<IAdjustmentEntryPostResult>();
            using (var db = ServiceDataAccessHandle)
            {
                try
                {
                    AccountingService.AccountingIntegration.OpenConnection();
                    postResults.AddRange(AdjustmentID.Select(PostAdjustmentEntryInternal));
                }
                finally
                {
                    AccountingService.AccountingIntegration.CloseConnection();
                }
            }

            return postResults;
        }

        public IAdjustmentEntryPostResult PostAdjustmentEntry(Guid AdjustmentID)
        {
            using (var db = ServiceDataAccessHandle)
            {
                try
                {
                    AccountingService.AccountingIntegration.OpenConnection();
                    return PostAdjustmentEntryInternal(AdjustmentID);
                }
                finally
                {
                    AccountingService.AccountingIntegration.CloseConnection();
                }
            }
        }

        

        /// <summary>
        /// The integration post runs before the database status is saved. If saving fails, the
        /// result reports failure even though the integration call has already completed.
        /// </summary>
        protected AdjustmentEntryPostResult PostAdjustmentEntryInternal(Guid AdjustmentID)
        {
            var result = new AdjustmentEntryPostResult(AdjustmentID);
            try
            {
                var entry = AdjustmentService.ConstructAdjustmentEntry(AdjustmentID);
                // Entries with any missing mapping are never sent to the integration; the mappings
                // are reported through the exception message.
                if (entry.MisssingMapping.Count > 0) throw new MissingMappingException(entry.MisssingMapping);
                var journalEntries = new List<IAdjustmentEntry> { entry };
                AccountingService.AccountingIntegration.PostAdjustmentEntries(journalEntries);
                SaveAdjustmentEntry(entry);
            }
            catch (BusinessServiceException business)
            {
                result.AdjustmentId = AdjustmentID;
                result.IsSuccess = false;
                result.ErrorMessage = business.Message;
            }
            catch (Exception ex)
            {
                result.AdjustmentId = AdjustmentID;
                result.IsSuccess = false;
                result.ErrorMessage = ex.Message;
            }
            return result;
        }




        protected void SaveAdjustmentEntry(IAdjustmentEntry entry)
        {
            CreateNewAdjustmentPosting(entry);
        }
        /// <summary>
        /// Stamps PostDate with the local time, sets the status to Posted, and saves the unit of
        /// work immediately.
        /// </summary>
        private void CreateNewAdjustmentPosting(IAdjustmentEntry domainEntry)
        {
            
                var adjustment = DataServiceUnitOfWork.DataAccessService.GetById<Adjustment>(domainEntry.AdjustmentId);
                
                adjustment.PostDate = DateTime.Now;
                adjustment.PostStatus = (byte)AxisConstantLibrary.Accounting.JournalEntryPostStatus.Posted;
                
                DataServiceUnitOfWork.Save();

        }

        /// <summary>
        /// Only queues each new item in the unit of work; nothing is written until
        /// DataServiceUnitOfWork.Save is called.
        /// </summary>
        protected void AddAdjustmentLineItems(Adjustment entry, IEnumerable<AdjustmentEntryItem> AdjustmentEntryItems)
        {

            foreach (var item in AdjustmentEntryItems.Select(domainEntry => CreateAdjustmentLineItem(entry, domainEntry)))
            {
                DataServiceUnitOfWork.DataAccessService.Add<AdjustmentItem>(item);
            }
        }

        /// <summary>
        /// The new item takes its AdjustmentId from the parent entity, not from the domain item.
        /// </summary>
        private AdjustmentItem CreateAdjustmentLineItem(Adjustment entry, AdjustmentEntryItem domainEntry)
        {
            
                var item = new AdjustmentItem
                {
                    Amount = domainEntry.Amount,
                    PostingType = domainEntry.PostType,                    
                    AdjustmentId = entry.AdjustmentId,
                    AccountingTypeAssociationId = domainEntry.AccountingTypeAssociationId
                        
                };
                return item;
        }
    }
}
