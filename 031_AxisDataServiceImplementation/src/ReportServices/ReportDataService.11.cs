namespace AxisDataService.Implementation.ReportServices
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using AxisDataService.Interfaces.ReportServices;

    using TALLARIO.DataLayer;
    using TALLARIO.DataLayer.QueryFilters;

    using UIModels;
    using UIModels.Reports;

    using Transaction = TALLARIO.DataLayer.Transaction;

    using LinqKit;
    using LinqKit.Core;

    public partial class ReportDataService : BaseReportingDataService, IReportDataService
    {
        #region Tax queries for GetTaxTotals

        /// <summary>
        /// Returns the tax and payment totals per tax rate of active, non-kit details on completed,
        /// delivered work orders whose latest active payment falls within the range and sits on a
        /// completed taxable transaction that is not a web sales order.
        /// </summary>
        private List<WorkOrderDetailTaxQueryData> GetQueriedDataWorkOrderDetailTaxes(TALLARIOEntities db, DateTime startDate, DateTime endDate, string registerName)
        {
            return GetPaidWorkOrderDetails(db, startDate, endDate, registerName)
                .Where(detail => !detail.ProductKitDetails.Any())
                .SelectMany(detail => detail.WorkOrderDetailTaxes)
                .GroupBy(tax => tax.TaxRateID)
                .Select(group => new WorkOrderDetailTaxQueryData
                {
                    TaxRateId = group.Key,
                    WorkOrderTaxTotal = group.Sum(tax => tax.TaxAmount),
                    WorkOrderPaymentTotal = group.Sum(tax => tax.WorkOrderDetail.Cost * tax.WorkOrderDetail.Quantity)
                })
                .ToList();
        }

        /// <summary>
        /// Active details of completed, delivered work orders paid off within the range (by their
        /// latest active payment, start included and end excluded) on a completed taxable
        /// transaction that is not a web sales order and, when given, on the named register.
        /// </summary>
        private IQueryable<WorkOrderDetail> GetPaidWorkOrderDetails(TALLARIOEntities db, DateTime startDate, DateTime endDate, string registerName)
        {
            var completedStatus = TransactionFilters.CompletedStatus;
            var webSalesOrderType = TransactionFilters.WebSalesOrderType;

            return (from workorder in db.WorkOrders
                    where workorder.CompanyID == CompanyId && workorder.StoreID == StoreId && workorder.Active && workorder.WorkOrderCompleted && workorder.WorkOrderDelivered
                    let lastpayment = (from ps in workorder.WorkOrderPayments
                                       where ps.Active
                                       orderby ps.PaymentTimeStamp descending
                                       select ps).FirstOrDefault()
                    where lastpayment != null && lastpayment.PaymentTimeStamp >= startDate && lastpayment.PaymentTimeStamp < endDate
                    && lastpayment.TransactionDetails.Any(td => td.Transaction.Active && td.Transaction.TransactionStatus == completedStatus && td.Transaction.Taxable
                        && td.Transaction.TransactionType != webSalesOrderType
                        && (registerName == null || td.Transaction.UpdateMachineName == registerName))
                    select workorder)
                .SelectMany(workorder => workorder.WorkOrderDetails)
                .Where(detail => detail.Active);
        }

        /// <summary>
        /// Returns the tax and payment totals per tax rate and product of the active, non-kit
        /// product purchases on the given transactions.
        /// </summary>
        private static List<SaleDetailTaxQueryData> GetQueriedDataSaleDetailTaxes(IQueryable<Transaction> transactionQuery)
        {
            return transactionQuery
                .SelectMany(transaction => transaction.TransactionDetails)
                .Where(detail => detail.Active && detail.ProductPurchaseID != null && detail.ProductPurchase.Active && !detail.ProductPurchase.ProductKitDetails.Any())
                .SelectMany(detail => detail.ProductPurchase.ProductPurchaseTaxes)
                .GroupBy(tax => new { tax.TaxRateID, tax.ProductPurchase.ProductID })
                .Select(group => new SaleDetailTaxQueryData
                {
                    TaxRateId = group.Key.TaxRateID,
                    ProductID = group.Key.ProductID,
                    SalesTaxTotal = group.Sum(tax => tax.TaxAmount),
                    SalesPaymentTotal = group.Sum(tax => tax.ProductPurchase.PriceCharged)
                })
                .ToList();
        }

        /// <summary>
        /// Returns the tax and sales totals per tax rate and product of the active kit details of
        /// the product purchases on the given transactions.
        /// </summary>
        private static List<KitSaleDetailTaxQueryData> GetQueriedDataKitSaleDetailTaxes(IQueryable<Transaction> transactionQuery)
        {
            return transactionQuery
                .SelectMany(transaction => transaction.TransactionDetails)
                .Where(detail => detail.Active && detail.ProductPurchaseID != null && detail.ProductPurchase.Active)
                .SelectMany(detail => detail.ProductPurchase.ProductKitDetails)
                .Where(kitDetail => kitDetail.Active)
                .SelectMany(kitDetail => kitDetail.ProductKitDetailTaxes)
                .GroupBy(tax => new { tax.TaxRateID, tax.ProductKitDetail.ProductID })
                .Select(group => new KitSaleDetailTaxQueryData
                {
                    TaxRateId = group.Key.TaxRateID,
                    ProductID = group.Key.ProductID,
                    KitTaxTotal = group.Sum(tax => tax.TaxAmount),
                    KitSalesTotal = group.Sum(tax => tax.ProductKitDetail.PriceCharged)
                })
                .ToList();
        }

        /// <summary>
        /// Returns the tax and return totals per tax rate and product of the active kit details of
        /// the product returns on the given transactions.
        /// </summary>
        private static List<KitReturnDetailTaxQueryData> GetQueriedDataKitReturnDetailTaxes(IQueryable<Transaction> transactionQuery)
        {
            return transactionQuery
                .SelectMany(transaction => transaction.TransactionDetails)
                .Where(detail => detail.Active && detail.ProductReturnID != null && detail.ProductReturn.Active)
                .SelectMany(detail => detail.ProductReturn.ProductKitDetails)
                .Where(kitDetail => kitDetail.Active)
                .SelectMany(kitDetail => kitDetail.ProductKitDetailTaxes)
                .GroupBy(tax => new { tax.TaxRateID, tax.ProductKitDetail.ProductID })
                .Select(group => new KitReturnDetailTaxQueryData
                {
                    TaxRateId = group.Key.TaxRateID,
                    ProductID = group.Key.ProductID,
                    KitTaxTotal = group.Sum(tax => tax.TaxAmount),
                    KitReturnsTotal = group.Sum(tax => tax.ProductKitDetail.PriceCharged)
                })
                .ToList();
        }

        /// <summary>
        /// Returns, per product, the tax of one rate and the price of the active kit details of
        /// active layaway details on layaways selected as in GetQueriedDataLayawayDetailTaxes.
        /// </summary>
        private static IQueryable<KitLayawayTaxQueryData> GetKitLayawayTaxes(TALLARIOEntities db, DateTime startDate, DateTime endDate, TaxRate tax, string registerName)
        {
            var taxRateId = tax.TaxRateID;

            return db.Layaways.AsExpandable()
                .Where(LayawayFilters.IsCompleted
                    .And(LayawayFilters.HasPayments)
                    .And(LayawayFilters.PaidOffBetween(startDate, endDate))
                    .And(LayawayFilters.OnCompletedTaxableTransaction)
                    .AndNot(LayawayFilters.OnWebSalesOrder)
                    .And(x => registerName == null || x.UpdateMachineName == registerName))
                .SelectMany(layaway => layaway.LayawayDetails)
                .Where(detail => detail.Active)
                .SelectMany(detail => detail.ProductKitDetails)
                .Where(kitDetail => kitDetail.Active)
                .SelectMany(kitDetail => kitDetail.ProductKitDetailTaxes)
                .Where(kitTax => kitTax.TaxRateID == taxRateId)
                .GroupBy(kitTax => kitTax.ProductKitDetail.ProductID)
                .Select(group => new KitLayawayTaxQueryData
                {
                    ProductID = group.Key,
                    KitTaxTotal = group.Sum(kitTax => kitTax.TaxAmount),
                    KitLayawaysTotal = group.Sum(kitTax => kitTax.ProductKitDetail.PriceCharged)
                });
        }

        /// <summary>
        /// Returns, per product, the tax of one rate and the price of the active kit details of
        /// the work order details selected as in GetQueriedDataWorkOrderDetailTaxes.
        /// </summary>
        private IQueryable<KitWorkOrderTaxQueryData> GetKitWorkOrderTaxes(TALLARIOEntities db, DateTime startDate, DateTime endDate, TaxRate tax, string registerName)
        {
            var taxRateId = tax.TaxRateID;

            return GetPaidWorkOrderDetails(db, startDate, endDate, registerName)
                .SelectMany(detail => detail.ProductKitDetails)
                .Where(kitDetail => kitDetail.Active)
                .SelectMany(kitDetail => kitDetail.ProductKitDetailTaxes)
                .Where(kitTax => kitTax.TaxRateID == taxRateId)
                .GroupBy(kitTax => kitTax.ProductKitDetail.ProductID)
                .Select(group => new KitWorkOrderTaxQueryData
                {
                    ProductID = group.Key,
                    KitTaxTotal = group.Sum(kitTax => kitTax.TaxAmount),
                    KitWorkOrdersTotal = group.Sum(kitTax => kitTax.ProductKitDetail.PriceCharged)
                });
        }

        /// <summary>
        /// Returns the tax and return totals per tax rate and product of the active, non-kit
        /// product returns on the given transactions.
        /// </summary>
        private static List<ReturnDetailTaxQueryData> GetQueriedDataReturnDetailTaxes(IQueryable<Transaction> transactionQuery)
        {
            return transactionQuery
                .SelectMany(transaction => transaction.TransactionDetails)
                .Where(detail => detail.Active && detail.ProductReturnID != null && detail.ProductReturn.Active && !detail.ProductReturn.ProductKitDetails.Any())
                .SelectMany(detail => detail.ProductReturn.ProductReturnTaxes)
                .GroupBy(tax => new { tax.TaxRateID, tax.ProductReturn.ProductID })
                .Select(group => new ReturnDetailTaxQueryData
                {
                    TaxRateId = group.Key.TaxRateID,
                    ProductID = group.Key.ProductID,
                    ReturnTaxTotal = group.Sum(tax => tax.TaxAmount),
                    ReturnPaymentTotal = group.Sum(tax => tax.ProductReturn.ReturnAmount)
                })
                .ToList();
        }

        /// <summary>
        /// Returns the tax and price totals per tax rate of active, unvoided outbound firearms on
        /// the given transactions that hold no inbound trade.
        /// </summary>
        private static List<OutboundTaxQueryData> GetQueriedDataOutboundTaxes(TALLARIOEntities db, IQueryable<Transaction> transactionQuery, string inBoundTrade)
        {
            return GetOutboundFirearmTaxes(db, transactionQuery, inBoundTrade, false)
                .GroupBy(tax => tax.TaxRateID)
                .Select(group => new OutboundTaxQueryData
                {
                    TaxRateId = group.Key,
                    OutboundTaxTotal = group.Sum(tax => tax.TaxAmount),
                    OutboundPaymentTotal = group.Sum(tax => tax.OutboundFirearm.Price)
                })
                .ToList();
        }

        /// <summary>
        /// Returns the tax and price totals per tax rate of active, unvoided outbound firearms on
        /// the given transactions that also hold an inbound trade.
        /// </summary>
        private static List<OutboundTradeTaxQueryData> GetQueriedDataOutboundTradeTaxes(TALLARIOEntities db, IQueryable<Transaction> transactionQuery, string inBoundTrade)
        {
            return GetOutboundFirearmTaxes(db, transactionQuery, inBoundTrade, true)
                .GroupBy(tax => tax.TaxRateID)
                .Select(group => new OutboundTradeTaxQueryData
                {
                    TaxRateId = group.Key,
                    OutboundTradeTaxTotal = group.Sum(tax => tax.TaxAmount),
                    OutboundTradePaymentAmount = group.Sum(tax => tax.OutboundFirearm.Price)
                })
                .ToList();
        }

        /// <summary>
        /// Tax rows of the active, unvoided outbound firearms on the given transactions; a
        /// transaction counts as a trade when it holds an active firearm transaction of the
        /// inbound trade type, and tradeOnly picks trade or non-trade transactions.
        /// </summary>
        private static IQueryable<OutboundFirearmTax> GetOutboundFirearmTaxes(TALLARIOEntities db, IQueryable<Transaction> transactionQuery, string inBoundTrade, bool tradeOnly)
        {
            return transactionQuery
                .Where(transaction => db.FirearmTransactions.Any(ft => ft.Active && ft.TransactionID == transaction.TransactionID && ft.TransactionType == inBoundTrade) == tradeOnly)
                .SelectMany(transaction => transaction.TransactionDetails)
                .Where(detail => detail.Active && detail.OutboundFirearmID != null && detail.OutboundFirearm.Active && detail.OutboundFirearm.Voided != true)
                .SelectMany(detail => detail.OutboundFirearm.OutboundFirearmTaxes);
        }

        /// <summary>
        /// Returns the tax and trade-in cost totals per tax rate of the active inbound firearms on
        /// the given transactions taken in by an inbound trade.
        /// </summary>
        private static List<InboundTradeTaxQueryData> GetQueriedDataInboundTradeTaxes(TALLARIOEntities db, IQueryable<Transaction> transactionQuery, string inBoundTrade)
        {
            return GetInboundFirearmTaxes(transactionQuery, inBoundTrade)
                .GroupBy(tax => tax.TaxRateID)
                .Select(group => new InboundTradeTaxQueryData
                {
                    TaxRateId = group.Key,
                    InboundTradeTaxTotal = group.Sum(tax => tax.TaxAmount),
                    InboundTradePaymentAmount = group.Sum(tax => tax.InboundFirearm.Cost)
                })
                .ToList();
        }

        /// <summary>
        /// Returns the tax and return amount totals per tax rate of the active inbound firearms on
        /// the given transactions taken back by an inbound return.
        /// </summary>
        private static List<InboundReturnTaxQueryData> GetQueriedDataInboundReturnTaxes(TALLARIOEntities db, IQueryable<Transaction> transactionQuery, string inBoundReturn)
        {
            return GetInboundFirearmTaxes(transactionQuery, inBoundReturn)
                .GroupBy(tax => tax.TaxRateID)
                .Select(group => new InboundReturnTaxQueryData
                {
                    TaxRateId = group.Key,
                    InboundReturnTaxTotal = group.Sum(tax => tax.TaxAmount),
                    InboundReturnPaymentAmount = group.Sum(tax => tax.InboundFirearm.ReturnAmount ?? tax.InboundFirearm.Cost)
                })
                .ToList();
        }

        /// <summary>
        /// Tax rows of the active inbound firearms on the given transactions whose firearm
        /// transaction is of the given type.
        /// </summary>
        private static IQueryable<InboundFirearmTax> GetInboundFirearmTaxes(IQueryable<Transaction> transactionQuery, string firearmTransactionType)
        {
            return transactionQuery
                .SelectMany(transaction => transaction.TransactionDetails)
                .Where(detail => detail.Active && detail.InboundFirearmID != null && detail.InboundFirearm.Active
                    && detail.InboundFirearm.FirearmTransaction.TransactionType == firearmTransactionType)
                .SelectMany(detail => detail.InboundFirearm.InboundFirearmTaxes);
        }

        #endregion

        #region Product and transaction totals

        /// <summary>
        /// Active transaction details on completed transactions of this company and store within
        /// the range; the start is included and the end excluded.
        /// </summary>
        private static IQueryable<TransactionDetail> GetCompletedTransactionDetails(DateTime startDate, DateTime endDate, TALLARIOEntities db)
        {
            return db.Transactions.AsExpandable()
                .Where(TransactionFilters.IsComplete
                    .And(TransactionFilters.TimeStampBetween(startDate, endDate))
                    .And(BaseFilters<Transaction>.IsCompanyStore))
                .SelectMany(transaction => transaction.TransactionDetails)
                .Where(TransactionDetailFilters.IsActive);
        }

        /// <summary>
        /// Returns one row per product sale, product return and outbound firearm on completed
        /// transactions within the range. Returns carry negative price and cost, so callers count
        /// a row with a negative price as one unit taken back; firearm rows have no ProductID and
        /// carry their log number instead.
        /// </summary>
        private IQueryable<PurchaseDTO> GetProductTotals(DateTime startDate, DateTime endDate, TALLARIOEntities db)
        {
            return GetCompletedTransactionDetails(startDate, endDate, db)
                .Where(detail => (detail.ProductPurchaseID != null && detail.ProductPurchase.Active)
                    || (detail.ProductReturnID != null && detail.ProductReturn.Active)
                    || (detail.OutboundFirearmID != null && detail.OutboundFirearm.Active && detail.OutboundFirearm.Voided != true))
                .Select(detail => new PurchaseDTO
                {
                    ProductID = detail.ProductPurchaseID != null ? (long?)detail.ProductPurchase.ProductID
                        : detail.ProductReturnID != null ? (long?)detail.ProductReturn.ProductID : null,
                    InventoryNumber = detail.OutboundFirearmID != null ? (int?)detail.OutboundFirearm.InventoryNumber : null,
                    Price = detail.ProductPurchaseID != null ? detail.ProductPurchase.PriceCharged
                        : detail.ProductReturnID != null ? -detail.ProductReturn.ReturnAmount : detail.OutboundFirearm.Price,
                    RegularPrice = detail.ProductPurchaseID != null ? detail.ProductPurchase.RegularPrice
                        : detail.ProductReturnID != null ? -detail.ProductReturn.ReturnAmount : detail.OutboundFirearm.Price,
                    Cost = detail.ProductPurchaseID != null ? detail.ProductPurchase.COGSAmount
                        : detail.ProductReturnID != null ? -detail.ProductReturn.COGSAmount : detail.OutboundFirearm.COGSAmount,
                    Date = detail.Transaction.TransTimeStamp
                });
        }

        /// <summary>
        /// Returns one line per product sale, product return and outbound firearm on completed
        /// transactions within the range, with sales and cost split into firearm and non-firearm
        /// figures. Returns carry negative amounts. The detail's employee is the salesperson, or
        /// the transaction's employee when the detail has none.
        /// </summary>
        private List<TransactionTotals> GetTransactionTotals(DateTime startDate, DateTime endDate, TALLARIOEntities db)
        {
            return GetCompletedTransactionDetails(startDate, endDate, db)
                .Where(detail => (detail.ProductPurchaseID != null && detail.ProductPurchase.Active)
                    || (detail.ProductReturnID != null && detail.ProductReturn.Active)
                    || (detail.OutboundFirearmID != null && detail.OutboundFirearm.Active && detail.OutboundFirearm.Voided != true))
                .Select(detail => new TransactionTotals
                {
                    TransactionID = detail.TransactionID,
                    TransactionType = detail.Transaction.TransactionType,
                    TransactionDate = detail.Transaction.TransTimeStamp,
                    Date = detail.Transaction.TransTimeStamp,
                    Register = detail.Transaction.UpdateMachineName,
                    EmployeeID = detail.Transaction.EmployeeID,
                    SalesPersonID = detail.EmployeeID ?? detail.Transaction.EmployeeID,
                    IsFirearmTransaction = detail.OutboundFirearmID != null,
                    InventoryNumber = detail.OutboundFirearmID != null ? (int?)detail.OutboundFirearm.InventoryNumber : null,
                    ProductID = detail.ProductPurchaseID != null ? detail.ProductPurchase.ProductID
                        : detail.ProductReturnID != null ? detail.ProductReturn.ProductID : 0,
                    FirearmSales = detail.OutboundFirearmID != null ? detail.OutboundFirearm.Price : 0,
                    FirearmCOGS = detail.OutboundFirearmID != null ? detail.OutboundFirearm.COGSAmount : 0,
                    NonFirearmSales = detail.ProductPurchaseID != null ? detail.ProductPurchase.PriceCharged
                        : detail.ProductReturnID != null ? -detail.ProductReturn.ReturnAmount : 0,
                    NonFirearmCOGS = detail.ProductPurchaseID != null ? detail.ProductPurchase.COGSAmount
                        : detail.ProductReturnID != null ? -detail.ProductReturn.COGSAmount : 0,
                    RegularPrice = detail.ProductPurchaseID != null ? detail.ProductPurchase.RegularPrice
                        : detail.OutboundFirearmID != null ? detail.OutboundFirearm.Price : 0
                })
                .ToList();
        }

        #endregion

        #region 80/20 report

        /// <summary>
        /// Returns the summed sales, cost and quantity per product over the date range (an open
        /// end covers all dates on that side), as GetProductTotalsSummed sums them. With vendor
        /// IDs given, only products of those vendors are summed, and a null ID in the list takes
        /// products that have no vendor. The remaining flags choose product columns, not sales
        /// rows, so the totals do not depend on them.
        /// </summary>
        private List<ProductTotalsDTO> QueryProductSalesForDateRange8020(List<long?> vendorIDs, bool includeOnHandAmounts, bool includeZeroSaleItems, bool includeCommittedItems, bool includeOnOrderItems,
            bool includeVirtualQtyItems, DateTime? startDate, DateTime? endDate)
        {
            var allVendors = vendorIDs == null || vendorIDs.Count == 0;
            var includeNoVendor = !allVendors && vendorIDs.Contains(null);
            var vendors = allVendors ? new List<int>() : vendorIDs.Where(id => id.HasValue).Select(id => (int)id.Value).ToList();

            using (var db = new TALLARIOEntities())
            {
                db.Database.CommandTimeout = 1800;

                return GetProductTotals(startDate ?? new DateTime(1753, 1, 1), endDate ?? DateTime.MaxValue, db)
                    .Where(t => t.ProductID != null)
                    .Where(t => allVendors
                        || db.ProductVendors.Any(pv => pv.ProductID == t.ProductID && vendors.Contains(pv.VendorID))
                        || (includeNoVendor && !db.ProductVendors.Any(pv => pv.ProductID == t.ProductID)))
                    .GroupBy(n => n.ProductID)
                    .Select(n => new ProductTotalsDTO
                    {
                        RegularPrice = n.Sum(p => p.RegularPrice),
                        ProductID = n.Key,
                        QtySold = n.Count(p => p.Price >= 0) - n.Count(p => p.Price < 0),
                        COGS = n.Sum(p => p.Cost),
                        Sales = n.Sum(p => p.Price),
                        QtyforAvgCalc = n.Count(p => p.Price >= 0),
                        SalesforAvgCalc = n.Where(p => p.Price >= 0).Select(p => p.Price).DefaultIfEmpty(0).Sum()
                    })
                    .ToList();
            }
        }

        /// <summary>
        /// Marks the top end of the 80/20 report: ranked by sales, the rows that together make up
        /// the first 80% of the grand total sales get the "Top Percentage" category, and every
        /// other row keeps "Bottom Percentage". Returns the row with the highest sales, or null
        /// when there are no rows.
        /// </summary>
        private static UIModels.Reports.SalesReport8020Model ProcessAndPopulateEnds(IEnumerable<UIModels.Reports.SalesReport8020Model> rows)
        {
            var ranked = rows.OrderByDescending(x => x.Sales).ThenBy(x => x.ItemDescription).ToList();

            decimal runningSales = 0;
            foreach (var row in ranked)
            {
                // A row belongs to the top end while the sales before it are still short of 80%
                // of the grand total, so the row that crosses the line is counted in the top end.
                if (row.GrandTotalSales > 0 && runningSales < row.GrandTotalSales * 0.8m && row.Sales > 0)
                    row.PercentageCategory = "Top Percentage";
                runningSales += row.Sales;
            }

            return ranked.FirstOrDefault();
        }

        #endregion

        #region Sales item and itemized sales tax reports

        /// <summary>
        /// Returns one row per product sale, product return and outbound firearm on completed
        /// transactions within the range, with the customer and the employee who rang it up.
        /// Returns carry negative sales and cost; firearm rows have no ProductID.
        /// </summary>
        private IEnumerable<SalesItemReportUIModel> GetProductTotalsForTransactionItem(DateTime startDate, DateTime endDate, TALLARIOEntities db)
        {
            return GetCompletedTransactionDetails(startDate, endDate, db)
                .Where(detail => (detail.ProductPurchaseID != null && detail.ProductPurchase.Active)
                    || (detail.ProductReturnID != null && detail.ProductReturn.Active)
                    || (detail.OutboundFirearmID != null && detail.OutboundFirearm.Active && detail.OutboundFirearm.Voided != true))
                .Select(detail => new SalesItemReportUIModel
                {
                    TransactionID = detail.TransactionID,
                    TransactionDate = detail.Transaction.TransTimeStamp,
                    TransactionType = detail.ProductReturnID != null ? "Return" : "Sale",
                    Register = detail.Transaction.UpdateMachineName,
                    ProductID = detail.ProductPurchaseID != null ? (long?)detail.ProductPurchase.ProductID
                        : detail.ProductReturnID != null ? (long?)detail.ProductReturn.ProductID : null,
                    MembershipID = detail.Transaction.MembershipID,
                    RetailPrice = detail.ProductPurchaseID != null ? detail.ProductPurchase.RegularPrice
                        : detail.ProductReturnID != null ? -detail.ProductReturn.ReturnAmount : detail.OutboundFirearm.Price,
                    TotalSales = detail.ProductPurchaseID != null ? detail.ProductPurchase.PriceCharged
                        : detail.ProductReturnID != null ? -detail.ProductReturn.ReturnAmount : detail.OutboundFirearm.Price,
                    COGS = detail.ProductPurchaseID != null ? detail.ProductPurchase.COGSAmount
                        : detail.ProductReturnID != null ? -detail.ProductReturn.COGSAmount : detail.OutboundFirearm.COGSAmount,
                    FirstName = detail.Transaction.Customer.FirstName,
                    LastName = detail.Transaction.Customer.LastName,
                    Employee = detail.Transaction.Employee.FirstName + " " + detail.Transaction.Employee.LastName
                });
        }

        /// <summary>
        /// Returns one row per product sale, product return, outbound firearm and inbound firearm
        /// on completed transactions within the range, with the line's tax per rate. Returns carry
        /// negative sales, cost and tax; an inbound firearm taken in trade shows its value as used
        /// gun credit and one bought outright as firearm payout.
        /// </summary>
        private IEnumerable<ItemizedSalesTaxReportModel> GetProductTotalsForItemizedSalesTaxReport(DateTime startDate, DateTime endDate, TALLARIOEntities db)
        {
            var tradeType = FirearmTransaction.TranType.TRADE.ToString();
            var details = GetCompletedTransactionDetails(startDate, endDate, db);

            var purchases = details
                .Where(detail => detail.ProductPurchaseID != null && detail.ProductPurchase.Active)
                .Select(detail => new
                {
                    Row = new ItemizedSalesTaxReportModel
                    {
                        TransactionID = detail.TransactionID,
                        StoreID = detail.Transaction.StoreID,
                        TransactionType = "Sale",
                        TransactionDate = detail.Transaction.TransTimeStamp,
                        Register = detail.Transaction.UpdateMachineName,
                        MachineName = detail.Transaction.UpdateMachineName,
                        ShortDescription = detail.ProductPurchase.Product.ShortDescription,
                        Department = detail.ProductPurchase.Product.DepartmentAttribute.Name,
                        Manufacturer = detail.ProductPurchase.Product.ManufacturerAttribute.Name,
                        ManufacturerReference = detail.ProductPurchase.Product.ManufacturerReference,
                        ItemAttribute = detail.ProductPurchase.Product.ItemAttribute.Name,
                        ProductUPC = detail.ProductPurchase.Product.ProductUPC,
                        RetailPrice = detail.ProductPurchase.RegularPrice,
                        TotalSales = detail.ProductPurchase.PriceCharged,
                        Tax = detail.ProductPurchase.ProductPurchaseTaxes.Select(tax => tax.TaxAmount).DefaultIfEmpty(0).Sum(),
                        DiscountTypeTemp = detail.ProductPurchase.DiscountReason,
                        AverageCost = detail.ProductPurchase.Product.AverageCost,
                        COGS = detail.ProductPurchase.COGSAmount,
                        CustomerID = detail.Transaction.CustomerID,
                        MembershipID = detail.Transaction.MembershipID,
                        LastName = detail.Transaction.Customer.LastName,
                        FirstName = detail.Transaction.Customer.FirstName,
                        Employee = detail.Transaction.Employee.FirstName + " " + detail.Transaction.Employee.LastName,
                        TaxStatus = detail.Transaction.Taxable ? "Taxable" : "Tax Exempt",
                        TaxExemptCategory = detail.Transaction.TaxExemptCategory.Description,
                        ProductID = detail.ProductPurchase.ProductID
                    },
                    Taxes = detail.ProductPurchase.ProductPurchaseTaxes.Select(tax => new TaxInfoModel { TaxRateID = tax.TaxRateID, TaxAmount = tax.TaxAmount, TaxRateName = tax.TaxRate.TaxType.TaxTypeDescription, TaxRatePercent = tax.TaxRate.TaxRatePercent })
                })
                .ToList();

            var returns = details
                .Where(detail => detail.ProductReturnID != null && detail.ProductReturn.Active)
                .Select(detail => new
                {
                    Row = new ItemizedSalesTaxReportModel
                    {
                        TransactionID = detail.TransactionID,
                        StoreID = detail.Transaction.StoreID,
                        TransactionType = "Return",
                        TransactionDate = detail.Transaction.TransTimeStamp,
                        Register = detail.Transaction.UpdateMachineName,
                        MachineName = detail.Transaction.UpdateMachineName,
                        ShortDescription = detail.ProductReturn.Product.ShortDescription,
                        Department = detail.ProductReturn.Product.DepartmentAttribute.Name,
                        Manufacturer = detail.ProductReturn.Product.ManufacturerAttribute.Name,
                        ManufacturerReference = detail.ProductReturn.Product.ManufacturerReference,
                        ItemAttribute = detail.ProductReturn.Product.ItemAttribute.Name,
                        ProductUPC = detail.ProductReturn.Product.ProductUPC,
                        RetailPrice = -detail.ProductReturn.ReturnAmount,
                        TotalSales = -detail.ProductReturn.ReturnAmount,
                        Tax = -detail.ProductReturn.ProductReturnTaxes.Select(tax => tax.TaxAmount).DefaultIfEmpty(0).Sum(),
                        AverageCost = detail.ProductReturn.Product.AverageCost,
                        COGS = -detail.ProductReturn.COGSAmount,
                        CustomerID = detail.Transaction.CustomerID,
                        MembershipID = detail.Transaction.MembershipID,
                        LastName = detail.Transaction.Customer.LastName,
                        FirstName = detail.Transaction.Customer.FirstName,
                        Employee = detail.Transaction.Employee.FirstName + " " + detail.Transaction.Employee.LastName,
                        TaxStatus = detail.Transaction.Taxable ? "Taxable" : "Tax Exempt",
                        TaxExemptCategory = detail.Transaction.TaxExemptCategory.Description,
                        ProductID = detail.ProductReturn.ProductID
                    },
                    Taxes = detail.ProductReturn.ProductReturnTaxes.Select(tax => new TaxInfoModel { TaxRateID = tax.TaxRateID, TaxAmount = -tax.TaxAmount, TaxRateName = tax.TaxRate.TaxType.TaxTypeDescription, TaxRatePercent = tax.TaxRate.TaxRatePercent })
                })
                .ToList();

            var outboundFirearms = details
                .Where(detail => detail.OutboundFirearmID != null && detail.OutboundFirearm.Active && detail.OutboundFirearm.Voided != true)
                .Select(detail => new
                {
                    Row = new ItemizedSalesTaxReportModel
                    {
                        TransactionID = detail.TransactionID,
                        StoreID = detail.Transaction.StoreID,
                        TransactionType = "Sale",
                        TransactionDate = detail.Transaction.TransTimeStamp,
                        Register = detail.Transaction.UpdateMachineName,
                        MachineName = detail.Transaction.UpdateMachineName,
                        RetailPrice = detail.OutboundFirearm.Price,
                        TotalSales = detail.OutboundFirearm.Price,
                        Tax = detail.OutboundFirearm.OutboundFirearmTaxes.Select(tax => tax.TaxAmount).DefaultIfEmpty(0).Sum(),
                        AverageCost = detail.OutboundFirearm.Cost,
                        COGS = detail.OutboundFirearm.COGSAmount,
                        CustomerID = detail.Transaction.CustomerID,
                        MembershipID = detail.Transaction.MembershipID,
                        LastName = detail.Transaction.Customer.LastName,
                        FirstName = detail.Transaction.Customer.FirstName,
                        Employee = detail.Transaction.Employee.FirstName + " " + detail.Transaction.Employee.LastName,
                        TaxStatus = detail.Transaction.Taxable ? "Taxable" : "Tax Exempt",
                        TaxExemptCategory = detail.Transaction.TaxExemptCategory.Description
                    },
                    Taxes = detail.OutboundFirearm.OutboundFirearmTaxes.Select(tax => new TaxInfoModel { TaxRateID = tax.TaxRateID, TaxAmount = tax.TaxAmount, TaxRateName = tax.TaxRate.TaxType.TaxTypeDescription, TaxRatePercent = tax.TaxRate.TaxRatePercent })
                })
                .ToList();

            var inboundFirearms = details
                .Where(detail => detail.InboundFirearmID != null && detail.InboundFirearm.Active && !detail.InboundFirearm.Voided)
                .Select(detail => new
                {
                    Row = new ItemizedSalesTaxReportModel
                    {
                        TransactionID = detail.TransactionID,
                        StoreID = detail.Transaction.StoreID,
                        TransactionType = detail.InboundFirearm.FirearmTransaction.TransactionType,
                        TransactionDate = detail.Transaction.TransTimeStamp,
                        Register = detail.Transaction.UpdateMachineName,
                        MachineName = detail.Transaction.UpdateMachineName,
                        UsedGunCredit = detail.InboundFirearm.FirearmTransaction.TransactionType == tradeType ? (decimal?)detail.InboundFirearm.Cost : null,
                        FirearmPayout = detail.InboundFirearm.FirearmTransaction.TransactionType != tradeType ? (decimal?)detail.InboundFirearm.Cost : null,
                        Tax = -detail.InboundFirearm.InboundFirearmTaxes.Select(tax => tax.TaxAmount).DefaultIfEmpty(0).Sum(),
                        IsInboundFirearm = true,
                        CustomerID = detail.Transaction.CustomerID,
                        MembershipID = detail.Transaction.MembershipID,
                        LastName = detail.Transaction.Customer.LastName,
                        FirstName = detail.Transaction.Customer.FirstName,
                        Employee = detail.Transaction.Employee.FirstName + " " + detail.Transaction.Employee.LastName,
                        TaxStatus = detail.Transaction.Taxable ? "Taxable" : "Tax Exempt",
                        TaxExemptCategory = detail.Transaction.TaxExemptCategory.Description
                    },
                    Taxes = detail.InboundFirearm.InboundFirearmTaxes.Select(tax => new TaxInfoModel { TaxRateID = tax.TaxRateID, TaxAmount = -tax.TaxAmount, TaxRateName = tax.TaxRate.TaxType.TaxTypeDescription, TaxRatePercent = tax.TaxRate.TaxRatePercent })
                })
                .ToList();

            return purchases.Concat(returns).Concat(outboundFirearms).Concat(inboundFirearms)
                .Select(line =>
                {
                    line.Row.ReportStartDate = startDate;
                    line.Row.ReportEndDate = endDate;
                    line.Row.TaxInfo = line.Taxes.ToList();
                    return line.Row;
                })
                .OrderBy(row => row.TransactionDate)
                .ToList();
        }

        #endregion
    }
}

namespace AxisDataService.Implementation.ReportServices
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using TALLARIO.DataLayer;
    using TALLARIO.DataLayer.QueryFilters;

    using LinqKit;
    using LinqKit.Core;

    /// <summary>
    /// Chooses the products GetProductJoins lists.
    /// </summary>
    internal class ProductLookUpModel
    {
        /// <summary>
        /// Also lists products filed under a negative (system) department number.
        /// </summary>
        public bool insertNegativeDepartment { get; set; }
    }

    /// <summary>
    /// One product with its attribute names and inventory figures.
    /// </summary>
    internal class ProductJoinModel
    {
        public long ProductID { get; set; }
        public string UPC { get; set; }
        public string ItemDescription { get; set; }
        public string ManufacturerNumber { get; set; }
        public string DepartmentAttribute { get; set; }
        public string ManufacturerAttribute { get; set; }
        public string ItemAttribute { get; set; }
        public string AutoReplenishment { get; set; }
        public int CommittedQuantity { get; set; }
        public int OnOrder { get; set; }
        public int ExcludedOnOrder { get; set; }
        public int CurrentQuantityOnHand { get; set; }
        public DateTime? LastSoldDate { get; set; }
        public DateTime? LastReceivedDate { get; set; }
    }

    /// <summary>
    /// Product look-ups shared by the report queries.
    /// </summary>
    internal static class Proxy
    {
        /// <summary>
        /// Returns the active products of the current company and store with their attribute
        /// names, quantities and last sold and received dates.
        /// </summary>
        public static List<ProductJoinModel> GetProductJoins(ProductLookUpModel lookUp)
        {
            var insertNegativeDepartment = lookUp.insertNegativeDepartment;

            using (var db = new TALLARIOEntities())
            {
                return db.Products.AsExpandable()
                    .Where(BaseFilters<Product>.IsCompanyStore.And(BaseFilters<Product>.IsActive))
                    .Where(p => insertNegativeDepartment || p.DepartmentID >= 0)
                    .Select(p => new ProductJoinModel
                    {
                        ProductID = p.ProductID,
                        UPC = p.ProductUPC,
                        ItemDescription = p.ProductDescription,
                        ManufacturerNumber = p.ManufacturerReference,
                        DepartmentAttribute = p.DepartmentAttribute.Name,
                        ManufacturerAttribute = p.ManufacturerAttribute.Name,
                        ItemAttribute = p.ItemAttribute.Name,
                        AutoReplenishment = p.AutoOrder,
                        CommittedQuantity = p.QtyCommitted,
                        OnOrder = p.QtyOnOrder,
                        ExcludedOnOrder = p.QtyOnOrderExcluded,
                        CurrentQuantityOnHand = p.PhysicalQoH,
                        LastSoldDate = p.LastSoldDateTime,
                        LastReceivedDate = p.PurchaseOrderDetails.SelectMany(pod => pod.ReceivedItems).Where(ri => ri.Active).Max(ri => ri.ReceivedDate)
                    })
                    .ToList();
            }
        }
    }
}
