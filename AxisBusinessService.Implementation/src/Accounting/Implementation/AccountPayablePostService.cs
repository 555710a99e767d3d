/*
 * Posts accounts-payable entries for vendor invoices or sales orders to the configured accounting
 * integration and records each one as an ApPosting row. The public post methods open
 * ServiceDataAccessHandle and call PostAccountPayableEntryInternalByID for each id. That method
 * builds the entry through IAccountPayableService, sends it through the integration, then stores
 * the posting with status Posted. Failures are caught per id and returned as results rather than
 * thrown, so one bad id doesn't stop a batch. SaveAccountPayableEntryByInvoiceId stores an entry
 * as Saved without posting it. Both paths go through CreateApPosting, which reuses or adds the
 * ApPosting for the ids and replaces its line items.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Accounting.Interfaces;
using AxisBusinessService.Accounting.Model;
using AxisBusinessService.Interfaces;
using AxisBusinessService.Interfaces.InvoicingServices;
using AxisBusinessService.Model;
using AxisConstantLibrary;
using AxisConstantLibrary.Accounting;
using AxisDataService.Interfaces;
using AxisDataService.Interfaces.Accounting;
using AxisExceptionTypes;
using AxisExceptionTypes.Accounting;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Accounting.Implementation
{
    /// <summary>
    /// NonShared gives each import its own instance, so the cached service fields below are not
    /// shared between consumers.
    /// </summary>
    [Export(typeof(IAccountPayablePostService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class AccountPayablePostService : BusinessServiceBase, IAccountPayablePostService
    {
        /// <summary>
        /// Resolved through the ServiceLocator on first property access, then cached for the life
        /// of this instance.
        /// </summary>
        private IAccountingService _accountingService;
        private IAccountPayableService _accountPayableService;

        public IAccountingService AccountingService
        {
            get { return _accountingService ?? (_accountingService = ServiceLocator.GetInstance<IAccountingService>()); }
        }

        public IAccountPayableService AccountPayableService
        {
            get
            {
                return _accountPayableService ??
                       (_accountPayableService = ServiceLocator.GetInstance<IAccountPayableService>());
            }
        }

        /// <summary>
        /// Vendor invoice ids are posted before sales order ids, and a null or empty list is
        /// skipped, so two nulls return an empty list. AddRange consumes each Select while the
        /// handle is still open, so every post happens inside the using block.
        /// </summary>
        public IList<IAccountPayableEntryPostResult> PostAccountPayableEntries(IList<long> vendorInvoiceIdList, IList<long> salesOrderIDList)
        {
            var postResults = new List<IAccountPayableEntryPostResult>();

            using (ServiceDataAccessHandle)
            {
                if (vendorInvoiceIdList != null && vendorInvoiceIdList.Any())
                {
                    postResults.AddRange(vendorInvoiceIdList.Select(x => PostAccountPayableEntryInternalByID(x, null)));
                }

                if (salesOrderIDList != null && salesOrderIDList.Any())
                {
                    postResults.AddRange(salesOrderIDList.Select(x => PostAccountPayableEntryInternalByID(null, x)));
                }
            }

            return postResults;
        }

        /// <summary>
        /// If vendorInvoiceId has a value it is used and salesOrderID is ignored for building the
        /// entry.
        /// </summary>
        public IAccountPayableEntryPostResult PostAccountPayableEntry(long? vendorInvoiceId, long? salesOrderID)
        {
            using (ServiceDataAccessHandle)
            {
                return PostAccountPayableEntryInternalByID(vendorInvoiceId, salesOrderID);
            }
        }

        /// <summary>
        /// Returns null when AccountingPackage is None. When vendorInvoiceId is null,
        /// salesOrderId.Value is read, so passing two nulls throws InvalidOperationException.
        /// </summary>
        private IAccountPayableEntry CreateAccountPayableEntryById(long? vendorInvoiceId, long? salesOrderId)
        {
            return vendorInvoiceId.HasValue
                 ? (AccountingService.AccountingPackage !=
                     AccountingPackageType.None
                       ? AccountPayableService.ConstructAccountPayableEntry(vendorInvoiceId.Value, null)
                       : null)
                 : (AccountingService.AccountingPackage !=
                     AccountingPackageType.None
                       ? AccountPayableService.ConstructAccountPayableEntry(null, salesOrderId.Value)
                       : null);
        }

        /// <summary>
        /// Does nothing when no accounting package is configured; otherwise stores the entry with
        /// status Saved.
        /// </summary>
        public void SaveAccountPayableEntryByInvoiceId(long? vendorInvoiceId, long? salesOrderId)
        {
            var domainEntry = this.CreateAccountPayableEntryById(vendorInvoiceId, salesOrderId);
            if (domainEntry == null) return;
            SaveEntry(domainEntry);
        }

        protected AccountPayableEntryPostResult PostAccountPayableEntryInternalByID(long? vendorInvoiceId, long? salesOrderId)
        {
            // Keeps the defaults set by its constructor unless a catch block marks it failed.
            var result = new AccountPayableEntryPostResult(vendorInvoiceId, salesOrderId);

            // The invoice number is looked up inside the try, so a failure here is reported in
            // the result and the connection is still closed.
            var invoiceNumber = string.Empty;
            // Opened before the try, so a failure to open escapes to the caller instead of
            // becoming a failed result.
            AccountingService.AccountingIntegration.OpenConnection();
            try
            {
                invoiceNumber = vendorInvoiceId.HasValue ? ResolveBusinessService<IInvoicingBusinessService>(true).GetVendorInvoiceById(vendorInvoiceId.Value).InvoiceReferenceNumber : string.Empty;
                var domainEntry = CreateAccountPayableEntryById(vendorInvoiceId, salesOrderId);
                // When no accounting package is set, domainEntry is null and this access throws;
                // the general catch then reports that as a failed result. Missing mappings stop
                // the entry before anything is sent.
                if (domainEntry.MisssingMapping.Count > 0)
                    throw new MissingMappingException(domainEntry.MisssingMapping);

                var entries = new List<IAccountPayableEntry> { domainEntry };
                // The integration receives the entry before the local status becomes Posted. If
                // UpdateEntry then fails, the result reports a failure even though the entry was
                // already sent.
                AccountingService.AccountingIntegration.PostApEntries(entries);
                UpdateEntry(domainEntry);
            }
            catch (BusinessServiceException ex)
            {
                result.InvoiceReferenceNumber = invoiceNumber;
                result.SalesOrderId = salesOrderId;
                result.VendorInvoiceId = vendorInvoiceId;
                result.IsSuccess = false;
                result.ErrorMessage = ex.Message;
            }
            catch (Exception ex)
            {
                result.InvoiceReferenceNumber = invoiceNumber;
                result.SalesOrderId = salesOrderId;
                result.VendorInvoiceId = vendorInvoiceId;
                result.IsSuccess = false;
                result.ErrorMessage = ex.Message;
            }
            finally
            {
                // Runs on both success and failure, so the connection opened above is closed once
                // for each id.
                AccountingService.AccountingIntegration.CloseConnection();
            }

            return result;
        }

        private void UpdateEntry(IAccountPayableEntry domainEntry)
        {
            // Saves right away, so each successfully posted id is committed on its own.
            var postResult = CreateApPosting(domainEntry, JournalEntryPostStatus.Posted);

            DataServiceUnitOfWork.DataAccessService.Update<ApPosting>(postResult);

            DataServiceUnitOfWork.Save();
        }

        private void SaveEntry(IAccountPayableEntry domainEntry)
        {
            // The returned posting is not needed here because the unit of work already tracks it.
            CreateApPosting(domainEntry);

            DataServiceUnitOfWork.Save();

        }

        private void CreateApPosting(IAccountPayableEntry domainEntry)
        {
            CreateApPosting(domainEntry, JournalEntryPostStatus.Saved);
        }

        /// <summary>
        /// Looks up an existing posting by both ids and updates it in place; if none is found, a
        /// new one is added to the unit of work. PostDate is set from the local clock, and all line
        /// items are replaced before the status and ids are written.
        /// </summary>
        private ApPosting CreateApPosting(IAccountPayableEntry domainEntry, JournalEntryPostStatus postSatus)
        {
            var savedPost = DataServiceUnitOfWork.ResolveDataService<IAccountPayablePostingDataService>()
                .GetAPPostingByID(domainEntry.VendorInvoiceId, domainEntry.SalesOrderID, AccountingService);

            var apPostingResult = savedPost;

            if (apPostingResult == null)
            {
                apPostingResult = new ApPosting();

                DataServiceUnitOfWork.DataAccessService.Add<ApPosting>(apPostingResult);
            }

            apPostingResult.PostDate = DateTime.Now;

            CreateApLineItems(apPostingResult, domainEntry.AccountPayableEntryItems);

            apPostingResult.PostStatus = (byte)postSatus;

            apPostingResult.VendorInvoiceId = domainEntry.VendorInvoiceId;

            apPostingResult.SalesOrderId = domainEntry.SalesOrderID;

            return apPostingResult;
        }

        protected List<ApPostingItem> CreateApLineItems(ApPosting apPosting, IEnumerable<IAccountEntryItem> apEntryItems)
        {
            var apLineItemResult = new List<ApPostingItem>();

            // Walks backward so that removing an item doesn't shift the positions still to be
            // visited. Each item is taken out of the collection and also deleted through the data
            // service.
            for (var i = apPosting.ApPostingItems.Count - 1; i >= 0; i--)
            {
                var item = apPosting.ApPostingItems.ElementAt(i);
                apPosting.ApPostingItems.Remove(item);
                DataServiceUnitOfWork.DataAccessService.Delete<ApPostingItem>(item);
            }

            apEntryItems.ToList().ForEach(i => { apPosting.ApPostingItems.Add(CreateApPostingItem(apPosting, i)); });

            return apLineItemResult;
        }

        private ApPostingItem CreateApPostingItem(ApPosting apPosting, IAccountEntryItem domainEntry)
        {
            // Setting ApPosting links the item to its parent on the entity as well as through the
            // collection add in the caller.
            var result = new ApPostingItem
            {
                Amount = domainEntry.Amount,
                PostType = ((byte)domainEntry.PostType),
                ApPosting = apPosting,
                AccountingTypeAssociationId = domainEntry.AccountingTypeAssociationId
            };

            return result;
        }
    }
}
