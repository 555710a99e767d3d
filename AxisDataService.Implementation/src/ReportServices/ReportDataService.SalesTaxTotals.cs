/*
 * Computes one tax rate's line of a sales tax report for a date range, optionally limited to one
 * register: the tax collected, the taxable sales and the non-taxable sales. GetTaxTotals totals
 * many categories (sales, returns, layaways, special orders, work orders, kit items, outbound and
 * inbound trades and returns), filters each to the given rate and adds or subtracts them. Most
 * category lists are kept on a QueriedData object and loaded only while its property is still
 * null, so a caller passing the same object for several rates queries each category once. The kit
 * layaway and kit work order taxes are queried on every call. The two static helpers load layaway
 * and special order tax rows into memory.
 */
namespace AxisDataService.Implementation.ReportServices
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.Composition;
    using System.Data.Entity;
    using System.Linq;

    using FenveNor.Services.Core;

    using AxisBaseDataService.Implementation;
    using AxisBaseDataService.Interfaces;

    using AxisConstantLibrary;

    using AxisDataService.Interfaces.ReportServices;

    using AxisExceptionTypes;


    using TALLARIO.DataLayer;
    using TALLARIO.DataLayer.QueryFilters;

    using UIModels;

    using AxisBusinessService.Model;


    using Transaction = TALLARIO.DataLayer.Transaction;

    using LinqKit;
    using LinqKit.Core;

    public partial class ReportDataService : BaseReportingDataService, IReportDataService
    {
        /// <summary>
        /// Fills TaxAmt, TaxableSales and, in most cases, NonTaxableSales on strum and returns that
        /// same object. TotalPaymentAmounts is the amount the non-taxable figure is derived from.
        /// Lists cached on queriedData are built from the dates and register of the call that first
        /// loads them, and later calls reuse them whatever their own arguments.
        /// </summary>
        private SalesTaxReportUIModel GetTaxTotals(TALLARIO.DataLayer.TALLARIOEntities db, DateTime startDate, DateTime endDate, TaxRate Tax, SalesTaxReportUIModel strum, decimal TotalPaymentAmounts, long giftcardproductID, long depositproductID, string registerName, QueriedData queriedData)
        {
            // The enum names as strings are handed to the trade and return queries below.
            var InBoundReturn = FirearmTransaction.TranType.RETURN.ToString();
            var InBoundTrade = FirearmTransaction.TranType.TRADE.ToString();

            // Deferred query, not run here; it only executes inside the helpers that build the
            // sale, return, kit and trade lists. AsExpandable lets LinqKit inline the filter
            // expressions, and a null registerName keeps every register.
            IQueryable<Transaction> transactionQuery = db.Transactions.AsExpandable()
                .Where(TransactionFilters.IsComplete
                    .And(TransactionFilters.IsTaxable)
                    .And(TransactionFilters.TimeStampBetween(startDate, endDate))
                    .And(BaseFilters<Transaction>.IsCompanyStore)
                    .AndNot(TransactionFilters.IsWebSalesOrder)
                    .And(x => registerName == null || x.UpdateMachineName == registerName));

            #region LayawayDetailTax
            // Loaded only on first use; every tax rate's rows are stored, and the rate is picked
            // in the next statement.
            if (queriedData.LayawayDetailTaxes == null)
                queriedData.LayawayDetailTaxes = GetQueriedDataLayawayDetailTaxes(db, startDate, endDate, registerName);

            // Grouping on a constant puts every matching row into one group, so both sums come
            // from one group; with no matching rows FirstOrDefault returns null, which the next
            // two lines turn into 0.
            var layawayDetailTaxData = queriedData.LayawayDetailTaxes
                .Where(tax => tax.TaxRateID == Tax.TaxRateID)
                .GroupBy(tax => true)
                .Select(group => new
                {
                    LayawayTaxTotal = group.Sum(tax => tax.TaxAmount),
                    LayawayPaymentTotal = group.Sum(tax => tax.LayawayDetail.PriceCharged)
                })
                .FirstOrDefault();

            decimal LayawayTaxTotal = layawayDetailTaxData?.LayawayTaxTotal ?? 0;
            decimal LayawayPaymentTotal = layawayDetailTaxData?.LayawayPaymentTotal ?? 0;
            #endregion

            #region SpecialOrderDetailTax

            // The special order loader keeps detail rows whether or not they are active; inactive
            // details are dropped in the query below instead.
            if (queriedData.SpecialOrderDetailTaxes == null)
                queriedData.SpecialOrderDetailTaxes = GetQueriedDataSpecialOrderDetailTaxes(db, startDate, endDate, registerName);

            var specialOrderDetailTaxData = queriedData.SpecialOrderDetailTaxes
                .Where(tax => tax.TaxRateID == Tax.TaxRateID && tax.SpecialOrderDetail.Active)
                .GroupBy(tax => true)
                .Select(group => new
                {
                    SpecialOrderTaxTotal = group.Sum(tax => tax.TaxAmount),
                    SpecialOrderPaymentTotal = group.Sum(tax => tax.SpecialOrderDetail.Cost)
                })
                .FirstOrDefault();

            decimal SpecialOrderTaxTotal = specialOrderDetailTaxData?.SpecialOrderTaxTotal ?? 0;
            decimal SpecialOrderPaymentTotal = specialOrderDetailTaxData?.SpecialOrderPaymentTotal ?? 0;
            #endregion

            #region WorkOrderDetailTax
            if (queriedData.WorkOrderDetailTaxes == null)
                queriedData.WorkOrderDetailTaxes = GetQueriedDataWorkOrderDetailTaxes(db, startDate, endDate, registerName);

            // DefaultIfEmpty(0) makes a rate with no work order rows sum to 0.
            var workOrderDetailTaxTotal = queriedData.WorkOrderDetailTaxes.Where(x => x.TaxRateId == Tax.TaxRateID).Select(x => x.WorkOrderTaxTotal).DefaultIfEmpty(0).Sum();
            var workOrderPaymentTotal = queriedData.WorkOrderDetailTaxes.Where(x => x.TaxRateId == Tax.TaxRateID).Select(x => x.WorkOrderPaymentTotal).DefaultIfEmpty(0).Sum();
            #endregion

            #region SaleDetailTax
            if (queriedData.SaleDetailTaxes == null)
                queriedData.SaleDetailTaxes = GetQueriedDataSaleDetailTaxes(transactionQuery);

            // Materialised once because the filtered rows are summed twice.
            var saleDetailTaxes = queriedData.SaleDetailTaxes.Where(x => x.TaxRateId == Tax.TaxRateID).ToList();

            var SalesSetTaxTotal = saleDetailTaxes.Select(x => x.SalesTaxTotal).DefaultIfEmpty(0).Sum();
            // Gift card and deposit products add their tax to the tax total above but are kept out
            // of the taxable sales amount.
            var SalesSetPaymentTotal = saleDetailTaxes.Where(x => x.ProductID != giftcardproductID && x.ProductID != depositproductID).Select(x => x.SalesPaymentTotal).DefaultIfEmpty(0).Sum();
            #endregion

            #region New Kit Sales/Returns/Layaway/WorkOrder Report Queries

            #region KitSaleDetailTax
            if (queriedData.KitSaleDetailTaxes == null)
                queriedData.KitSaleDetailTaxes = GetQueriedDataKitSaleDetailTaxes(transactionQuery);

            var kitSaleDetailTaxes = queriedData.KitSaleDetailTaxes.Where(x => x.TaxRateId == Tax.TaxRateID).ToList();

            var kitSalesTaxTotal = kitSaleDetailTaxes.Select(x => x.KitTaxTotal).DefaultIfEmpty(0).Sum();
            var kitSalesTotal = kitSaleDetailTaxes.Select(x => x.KitSalesTotal).DefaultIfEmpty(0).Sum();
            #endregion

            #region KitReturnDetailTax
            if (queriedData.KitReturnDetailTaxes == null)
                queriedData.KitReturnDetailTaxes = GetQueriedDataKitReturnDetailTaxes(transactionQuery);

            var kitReturnDetailTaxes = queriedData.KitReturnDetailTaxes.Where(x => x.TaxRateId == Tax.TaxRateID).ToList();

            var kitReturnTaxTotal = kitReturnDetailTaxes.Select(x => x.KitTaxTotal).DefaultIfEmpty(0).Sum();
            var kitReturnsTotal = kitReturnDetailTaxes.Select(x => x.KitReturnsTotal).DefaultIfEmpty(0).Sum();
            #endregion            

            #region KitLayawayTax
            // Not cached: this query is run with the current Tax on each call, so it costs a
            // database round trip per rate.
            var layawayKitTaxQuery = GetKitLayawayTaxes(db, startDate, endDate, Tax, registerName);

            var layawayKitTaxTotal = layawayKitTaxQuery.Select(x => x.KitTaxTotal).DefaultIfEmpty(0).Sum();
            var layawayKitTotal = layawayKitTaxQuery.Select(x => x.KitLayawaysTotal).DefaultIfEmpty(0).Sum();
            #endregion

            #region KitWorkOrderTax
            var workOrderKitTaxQuery = GetKitWorkOrderTaxes(db, startDate, endDate, Tax, registerName);

            var workOrderKitTaxTotal = workOrderKitTaxQuery.Select(x => x.KitTaxTotal).DefaultIfEmpty(0).Sum();
            var workOrderKitTotal = workOrderKitTaxQuery.Select(x => x.KitWorkOrdersTotal).DefaultIfEmpty(0).Sum();
            #endregion
            #endregion

            #region ReturnDetailTax
            if (queriedData.ReturnDetailTaxes == null)
                queriedData.ReturnDetailTaxes = GetQueriedDataReturnDetailTaxes(transactionQuery);

            var returnDetailTaxes = queriedData.ReturnDetailTaxes.Where(x => x.TaxRateId == Tax.TaxRateID).ToList();

            var ReturnTaxTotal = returnDetailTaxes.Select(x => x.ReturnTaxTotal).DefaultIfEmpty(0).Sum();
            var ReturnPaymentTotal = returnDetailTaxes.Where(x => x.ProductID != giftcardproductID && x.ProductID != depositproductID).Select(x => x.ReturnPaymentTotal).DefaultIfEmpty(0).Sum();
            #endregion

            #region OutboundTax
            // The trade type string is passed to the outbound query as well as to the trade
            // queries.
            if (queriedData.OutboundTaxes == null)
                queriedData.OutboundTaxes = GetQueriedDataOutboundTaxes(db, transactionQuery, InBoundTrade);

            var outboundTaxes = queriedData.OutboundTaxes.Where(x => x.TaxRateId == Tax.TaxRateID).ToList();

            var OutboundTaxTotal = outboundTaxes.Select(x => x.OutboundTaxTotal).DefaultIfEmpty(0).Sum();
            var OutboundPaymentTotal = outboundTaxes.Select(x => x.OutboundPaymentTotal).DefaultIfEmpty(0).Sum();
            #endregion

            #region OutboundTradeTax
            if (queriedData.OutboundTradeTaxes == null)
                queriedData.OutboundTradeTaxes = GetQueriedDataOutboundTradeTaxes(db, transactionQuery, InBoundTrade);

            var outboundTradeTaxes = queriedData.OutboundTradeTaxes.Where(x => x.TaxRateId == Tax.TaxRateID).ToList();

            var outboundTradeTaxTotal = outboundTradeTaxes.Select(x => x.OutboundTradeTaxTotal).DefaultIfEmpty(0).Sum();
            var outboundTradePaymentTotal = outboundTradeTaxes.Select(x => x.OutboundTradePaymentAmount).DefaultIfEmpty(0).Sum();
            #endregion

            #region InboundTradeTax
            if (queriedData.InboundTradeTaxes == null)
                queriedData.InboundTradeTaxes = GetQueriedDataInboundTradeTaxes(db, transactionQuery, InBoundTrade);

            var inboundTradeTaxes = queriedData.InboundTradeTaxes.Where(x => x.TaxRateId == Tax.TaxRateID).ToList();

            var inboundTradeTaxTotal = inboundTradeTaxes.Select(x => x.InboundTradeTaxTotal).DefaultIfEmpty(0).Sum();
            var inboundTradePaymentTotal = inboundTradeTaxes.Select(x => x.InboundTradePaymentAmount).DefaultIfEmpty(0).Sum();
            #endregion

            #region InboundReturnTax
            if (queriedData.InboundReturnTaxes == null)
                queriedData.InboundReturnTaxes = GetQueriedDataInboundReturnTaxes(db, transactionQuery, InBoundReturn);

            var inboundReturnTaxes = queriedData.InboundReturnTaxes.Where(x => x.TaxRateId == Tax.TaxRateID).ToList();

            var inboundReturnTaxTotal = inboundReturnTaxes.Select(x => x.InboundReturnTaxTotal).DefaultIfEmpty(0).Sum();
            var inboundReturnPaymentTotal = inboundReturnTaxes.Select(x => x.InboundReturnPaymentAmount).DefaultIfEmpty(0).Sum();
            #endregion

            // Sales, layaways, special orders, work orders, outbound items and kit sales, layaways
            // and work orders add; returns, inbound returns and kit returns subtract; trades add
            // only the outbound minus inbound difference. For example sales tax 100, return tax 10
            // and layaway tax 5 with all else 0 give 95.
            var TotalTax = SalesSetTaxTotal - ReturnTaxTotal + LayawayTaxTotal + SpecialOrderTaxTotal + workOrderDetailTaxTotal + OutboundTaxTotal - inboundReturnTaxTotal + (outboundTradeTaxTotal - inboundTradeTaxTotal) + kitSalesTaxTotal + layawayKitTaxTotal + workOrderKitTaxTotal - kitReturnTaxTotal;
            // Unlike the tax line, inbound trade amounts are not subtracted here; that happens at
            // most once, in the adjustment below.
            var TaxableSales = SalesSetPaymentTotal - ReturnPaymentTotal + LayawayPaymentTotal + SpecialOrderPaymentTotal + workOrderPaymentTotal + OutboundPaymentTotal - inboundReturnPaymentTotal + outboundTradePaymentTotal + kitSalesTotal + layawayKitTotal + workOrderKitTotal - kitReturnsTotal;

            // Only the tax is rounded; decimal.Round uses banker's rounding by default, so 12.345
            // becomes 12.34. Taxable sales keep full precision.
            strum.TaxAmt = decimal.Round(TotalTax, 2);
            strum.TaxableSales = TaxableSales;

            // The adjustment is skipped only when the rate's validity period lies wholly outside
            // the report range and both totals are zero; NonTaxableSales then keeps whatever value
            // strum already had.
            if (!((Tax.StartDate > endDate || Tax.EndDate < startDate) && TotalTax == 0 && TaxableSales == 0))
            {
                // Example: TotalPaymentAmounts 1000, TaxableSales 600, inbound trade payments 50
                // give taxable 550 and non-taxable 1000 - 600 + 50 = 450, so the two still add up
                // to 1000.
                strum.TaxableSales = strum.TaxableSales - inboundTradePaymentTotal;
                strum.NonTaxableSales = TotalPaymentAmounts - TaxableSales + inboundTradePaymentTotal;
            }

            return strum;
        }

        /// <summary>
        /// Returns the tax rows of active layaway details on completed layaways that have payments,
        /// were paid off in the range, sit on a completed taxable transaction, are not web orders
        /// and match the register if one is given. Details with kit details are left out here; kit
        /// layaway amounts are summed separately through GetKitLayawayTaxes. Rows of every tax rate
        /// are returned, and the caller filters by rate.
        /// </summary>
        private static List<LayawayDetailTax> GetQueriedDataLayawayDetailTaxes(TALLARIO.DataLayer.TALLARIOEntities db, DateTime startDate, DateTime endDate, string registerName)
        {
            return db.Layaways.AsExpandable()
                .Where(LayawayFilters.IsCompleted
                    .And(LayawayFilters.HasPayments)
                    .And(LayawayFilters.PaidOffBetween(startDate, endDate))
                    .And(LayawayFilters.OnCompletedTaxableTransaction)
                    .AndNot(LayawayFilters.OnWebSalesOrder)
                    .And(x => registerName == null || x.UpdateMachineName == registerName))
                .SelectMany(layaway => layaway.LayawayDetails)
                .Where(BaseFilters<LayawayDetail>.IsActive.AndNot(LayawayDetailFilters.HasKitDetails))
                .SelectMany(detail => detail.LayawayDetailTaxes)
                .ToList();
        }

        /// <summary>
        /// Same layaway-style filters applied to special orders, but every detail is kept, active
        /// or not; GetTaxTotals drops inactive details when it sums. Rows of every tax rate are
        /// returned.
        /// </summary>
        private static List<SpecialOrderDetailTax> GetQueriedDataSpecialOrderDetailTaxes(TALLARIO.DataLayer.TALLARIOEntities db, DateTime startDate, DateTime endDate, string registerName)
        {
            return db.SpecialOrders.AsExpandable()
                .Where(SpecialOrderFilters.IsCompleted
                    .And(SpecialOrderFilters.HasPayments)
                    .And(SpecialOrderFilters.PaidOffBetween(startDate, endDate))
                    .And(SpecialOrderFilters.OnCompletedTaxableTransaction)
                    .AndNot(SpecialOrderFilters.OnWebSalesOrder)
                    .And(x => registerName == null || x.UpdateMachineName == registerName))
                .SelectMany(specialOrder => specialOrder.SpecialOrderDetails)
                .SelectMany(specialOrderDetail => specialOrderDetail.SpecialOrderDetailTaxes)
                .ToList();
        }
    }

}
