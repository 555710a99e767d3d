using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

using AxisBaseDataService.Interfaces;
using AxisBusinessService.Model.Report;
using TALLARIO.DataLayer;

namespace AxisDataService.Interfaces.TransactionDataServices
{
    /// <summary>
    /// Data service contract of TransactionDataService: voided transactions/details, inactivate details.
    /// </summary>
    public interface ITransactionDataService : IDataService, IDataServiceInitialize
    {
        /// <summary>
        /// Returns the earliest active transaction for the current company and store by
        /// TransTimeStamp, or null when the store has none.
        /// </summary>
        Transaction GetFirstSystemTransaction();

        /// <summary>
        /// Update active to false for given set of transaction detail ids
        /// </summary>
        /// <param name="transactionDetailIds">list of transaction detail ids</param>
        void SetTransactionDetailsToInactive(IEnumerable<long> transactionDetailIds);

        /// <summary>
        /// Builds one report list from two sources: voided sales and voided outbound firearm
        /// transfers. The merged list is sorted by void time.
        /// </summary>
        ObservableCollection<VoidedTransactionsModel> GetVoidedTransactions(DateTime startDate, DateTime endDate);

        /// <summary>
        /// transactionId is a TransactionID, or an OutboundFirearmID when isVoidedFirearm is true.
        /// The returned rows use the prices and descriptions held in RelatedInfo.
        /// </summary>
        ObservableCollection<VoidedTransactionDetailModel> GetVoidedTransactionDetails(long transactionId,bool isVoidedFirearm);
    }
}
