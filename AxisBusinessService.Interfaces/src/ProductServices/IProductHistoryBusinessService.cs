/*
 * Declares one query per kind of product history: holds, work orders, special orders, layaways,
 * sales orders, purchase orders, transactions and receiving. Each query takes the product id and
 * returns a sequence of its own model type.
 */
using System;
using System.Collections.Generic;
using AxisBusinessService.Model.Product;

namespace AxisBusinessService.Interfaces.ProductServices
{
    /// <summary>
    /// A product's history: holds, work orders, special orders, layaways, sales, orders and
    /// receiving.
    /// </summary>
    public interface IProductHistoryBusinessService
    {
        IEnumerable<ProductHistoryProductHoldsModel> GetProductHistoryProductHolds(long productId);

        IEnumerable<ProductHistoryWorkOrdersModel> GetProductHistoryWorkOrders(long productId);

        IEnumerable<ProductHistorySpecialOrdersModel> GetProductHistorySpecialOrders(long productId);

        IEnumerable<ProductHistoryLayawaysModel> GetProductHistoryLayaways(long productId);

        IEnumerable<ProductHistorySalesOrdersModel> GetProductHistorySalesOrders(long productId);

        IEnumerable<ProductHistoryPurchaseOrdersModel> GetProductHistoryPurchaseOrders(long productId);

        /// <summary>
        /// Only the transaction and receiving histories take a start and end date; the six queries
        /// above take just the product id.
        /// </summary>
        IEnumerable<ProductHistoryTransactionHistoryModel> GetProductHistoryTransactionHistory(long productId, DateTime startDate, DateTime endDate);

        IEnumerable<ProductHistoryReceivingHistoryModel> GetProductHistoryReceiving(long productId, DateTime startDate, DateTime endDate);
    }
}
