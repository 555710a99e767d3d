/*
 * Creates a Transaction entity for a web sale, and reads voided transactions over a date range
 * along with their details.
 */
using System;
using System.Collections.ObjectModel;
using AxisBusinessService.Model.Report;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Interfaces.TransactionServices
{
    /// <summary>
    /// Web transactions and voided-transaction reports.
    /// </summary>
    public interface ITransactionBusinessService
    {
        /// <summary>
        /// The regular price, the price charged and the tax collected are separate decimals. The
        /// purchase description is optional.
        /// </summary>
        Transaction CreateWebTransaction(int customerId, long productId, decimal regularPrice, decimal priceCharged, decimal taxCollected, string productPurchaseDescription = "");

        ObservableCollection<VoidedTransactionsModel> GetVoidedTransactions(DateTime startDate, DateTime endDate);

        /// <summary>
        /// Takes the transaction id along with a flag that marks whether it is a voided firearm.
        /// </summary>
        ObservableCollection<VoidedTransactionDetailModel> GetVoidedTransactionDetails(long transactionId, bool isVoidedFirearm);
    }
}
