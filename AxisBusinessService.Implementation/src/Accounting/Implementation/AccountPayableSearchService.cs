/*
 * Filters accounts-payable entries for a search request. It first loads a list from
 * IAccountPayableService, then keeps the entries that pass all four checks: search text, date
 * range, vendor and post status. Each check returns true when its criterion is unset, so an empty
 * request returns everything that was loaded. The request and the loaded list are kept in fields
 * between loading and filtering.
 */
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Accounting.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using AxisConstantLibrary;
using AxisConstantLibrary.Accounting;

namespace AxisBusinessService.Accounting.Implementation
{
    [Export(typeof(IAccountPayableSearchService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class AccountPayableSearchService : BusinessServiceBase, IAccountPayableSearchService
    {
        private IAccountPayableSearchRequest _request;
        private IList<IAccountPayableEntry> _fullList;

        /// <summary>
        /// Loads every entry, without dates, then applies the date range in memory.
        /// </summary>
        public IList<IAccountPayableEntry> SearchAccountPayableEntries(IAccountPayableSearchRequest request)
        {
            InitializeData(request);

            return (_fullList).Where(r =>
                IsSearchTermMatch(_request.SearchText, r) &&
                IsWithinDateRange(_request.StartDate, _request.EndDate, r) &&
                IsVendorNameMatch(_request.VendorId, r) &&
                IsTypeMatch(_request.PostStatus, r)).ToList();
        }

        /// <summary>
        /// The posting list is already loaded for the request's date range; the same date check is
        /// applied again in memory.
        /// </summary>
        public IList<IAccountPayableEntry> SearchAccountPayablePostingEntries(IAccountPayableSearchRequest request)
        {
            _request = request;

            _fullList =
                ServiceLocator.GetInstance<IAccountPayableService>().ConstructAccountPayablePostingEntry(_request.StartDate, _request.EndDate, _request.IncludeEntryDetails);

            return (_fullList).Where(r =>
                IsSearchTermMatch(_request.SearchText, r) &&
                IsWithinDateRange(_request.StartDate, _request.EndDate, r) &&
                IsVendorNameMatch(_request.VendorId, r) && 
                IsTypeMatch(_request.PostStatus, r)).ToList();
        }

        private void InitializeData(IAccountPayableSearchRequest request)
        {
            _request = request;
            _fullList = ServiceLocator.GetInstance<IAccountPayableService>().ConstructAllAccountPayableEntries(_request.IncludeEntryDetails);
        }

        /// <summary>
        /// Matches a trimmed, lowercased substring against the invoice number, PO number or vendor
        /// order number. For example, a search of "  12 " matches invoice "A-1234"; null fields
        /// count as empty strings.
        /// </summary>
        public bool IsSearchTermMatch(string searchTerm, IAccountPayableEntry entry)
        {
            if (string.IsNullOrWhiteSpace(searchTerm))
            {
                return true;
            }

            string filter = searchTerm.ToLower().Trim();
            string number = string.IsNullOrEmpty(entry.InvoiceNumber) ? string.Empty : entry.InvoiceNumber.ToLower().Trim();
            string poNumber = string.IsNullOrEmpty(entry.PONumber) ? string.Empty : entry.PONumber.ToLower().Trim();
            string vendorOrderNumber = string.IsNullOrEmpty(entry.VendorOrderNumber) ? string.Empty : entry.VendorOrderNumber.ToLower().Trim();

            return number.Contains(filter) ||
                   poNumber.Contains(filter) ||
                   vendorOrderNumber.Contains(filter);
        }

        /// <summary>
        /// A null vendor id matches every entry.
        /// </summary>
        public bool IsVendorNameMatch(int? vendorId, IAccountPayableEntry entry)
        {
            if (vendorId.HasValue)
            {
                return entry.VendorId == vendorId.GetValueOrDefault();
            }
            return true;
        }

        public bool IsTypeMatch(JournalEntryPostStatus? type, IAccountPayableEntry entry)
        {

            if (type.HasValue)
            {
                return type.GetValueOrDefault() == entry.JournalEntryPostStatus;
            }

            return true;
        }

        /// <summary>
        /// Both bounds at DateTime.MinValue mean no range. Otherwise both bounds are inclusive and
        /// compared with time of day, so an endDate at midnight leaves out entries later that day.
        /// A MinValue endDate with a set start matches nothing.
        /// </summary>
        public bool IsWithinDateRange(DateTime startDate, DateTime endDate, IAccountPayableEntry entry)
        {
            if (startDate == DateTime.MinValue && endDate == DateTime.MinValue)
            {
                return true;
            }

            return entry.EntryDate >= startDate && entry.EntryDate <= endDate;
        }
    }
}
