/*
 * Builds the 80/20 sales report and declares the row shapes used by tax queries.
 * Get8020ReportDetails queries per-product totals for the date range and sums them into grand
 * totals. It then projects every product from Proxy.GetProductJoins into a SalesReport8020Model
 * that carries the product's own totals, its shares of the grand totals and the grand totals
 * themselves. Next it sets three rankings on those same model objects and hands the list to
 * ProcessAndPopulateEnds for the result. The internal classes below are plain property holders for
 * tax and payment totals, grouped per source by QueriedData.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.SqlServer;
using System.Linq;
using System.Linq.Expressions;
using TALLARIO.DataLayer;
using Axis.Shared.Common.Helpers;
using AxisBaseDataService.Implementation;
using AxisBaseDataService.Interfaces;
using AxisBusinessService.Model;
using AxisBusinessService.Model.Exceptions;
using AxisConstantLibrary;
using AxisDataService.Interfaces.ReportServices;
using UIModels;
using UIModels.Reports;

namespace AxisDataService.Implementation.ReportServices
{
    public partial class ReportDataService : BaseReportingDataService, IReportDataService
    {
        /// <summary>
        /// The include flags and dates are passed unchanged to QueryProductSalesForDateRange8020;
        /// of them, only includeZeroSaleItems is also used here, for the grand totals.
        /// </summary>
        public UIModels.Reports.SalesReport8020Model Get8020ReportDetails(List<long?> vendorIDs, bool includeOnHandAmounts, bool includeZeroSaleItems, bool includeCommittedItems, bool includeOnOrderItems,
            bool includeVirtualQtyItems, DateTime? startDate, DateTime? endDate)
        {
            //Get product totals for report date range
            var productTotalsForReportDate = QueryProductSalesForDateRange8020(vendorIDs, includeOnHandAmounts, includeZeroSaleItems, includeCommittedItems, includeOnOrderItems,
                includeVirtualQtyItems, startDate, endDate);

       
            // Without includeZeroSaleItems, products with no quantity and no sales are left out of
            // the totals. They add nothing to sales or quantity, so only the COGS total can
            // change: a product with 0 sold but 12 COGS is counted only when the flag is set.
            var grandTotalsQuery = (includeZeroSaleItems ? productTotalsForReportDate : productTotalsForReportDate
                .Where( x => x.QtySold != 0 || x.Sales != 0));

            // DefaultIfEmpty(0) makes an empty set sum to 0, and the per-product divisions below
            // check for a zero total; with no sales every share is then 0.
            decimal grandTotalSales = grandTotalsQuery.Select(x => x.Sales).DefaultIfEmpty(0).Sum();

            // Same empty-set guard as sales, so an empty range gives a cost total of 0.
            decimal grandTotalCOGS = grandTotalsQuery.Select(x => x.COGS).DefaultIfEmpty(0).Sum();

            decimal grandTotalQtySold = grandTotalsQuery.Select(x => x.QtySold).DefaultIfEmpty(0).Sum();

            // Gross profit of the grand totals, used below as the denominator for each product's
            // PercentOfGPDollars; when it is 0, every product's share is 0.
            decimal grandTotalGPDollars = FieldCalculations.GrossProfitDollars(grandTotalSales, grandTotalCOGS);

            // Each product from the joins gets a row whether or not it has sales, matched by
            // ProductID against the unfiltered totals; without a match, quantity, sales, COGS and
            // all shares are 0. Shares are fractions, not percentages: 250 in sales out of 1000
            // gives PercentOfSales 0.25.
            var productTotalsModelQuery =
                (from p in Proxy.GetProductJoins(new ProductLookUpModel {insertNegativeDepartment = true})
                    let sales = productTotalsForReportDate.FirstOrDefault(x => x.ProductID == p.ProductID)
                    select new UIModels.Reports.SalesReport8020Model
                    {
                        //Common product info
                        ProductID = p.ProductID,
                        UPC = p.UPC,
                        ItemDescription = p.ItemDescription,
                        ManufacturerNumber = p.ManufacturerNumber,
                        DepartmentAttribute = p.DepartmentAttribute,
                        ManufacturerAttribute = p.ManufacturerAttribute,
                        ItemAttribute = p.ItemAttribute,
                        AutoOrder = p.AutoReplenishment,
                        CommittedQuantity = p.CommittedQuantity,
                        OnOrder = p.OnOrder,
                        ExcludedOnOrder = p.ExcludedOnOrder,
                        CurrentQuantityOnHand = p.CurrentQuantityOnHand,
                        LastSoldDate = p.LastSoldDate,
                        LastReceivedDate = p.LastReceivedDate,

                        QuantitySold = sales != null ? sales.QtySold : 0,
                        Sales = sales != null ? sales.Sales : 0,
                        COGS = sales != null ? sales.COGS: 0,

                        // Determines the percentage category for later sorting
                        PercentageCategory = "Bottom Percentage", //Defaults to a bottom percentage item, changed upon ranking

                        //% Calcs

                        PercentOfSales = (sales != null && grandTotalSales != 0) ? sales.Sales/grandTotalSales : 0,

                        PercentOfQuantitySold = (sales != null && grandTotalQtySold != 0) ? (decimal)sales.QtySold/grandTotalQtySold : 0,

                        PercentOfGPDollars = (sales != null && grandTotalGPDollars != 0)
                            ? (FieldCalculations.GrossProfitDollars(sales.Sales, sales.COGS)/
                               grandTotalGPDollars)
                            : 0,

                        //Grand Totals for models
                        GrandTotalSales = grandTotalSales,
                        GrandTotalCOGS = grandTotalCOGS,
                        GrandTotalQtySold = grandTotalQtySold
                    }).ToList();

            //Ranking by highest value and assigning ids
            var counter = 0;
            // Ranks start at 0 for the highest value, and ties are ordered by ItemDescription
            // ascending; for quantities 5 (B), 5 (A) and 2 (C), A gets 0, B gets 1 and C gets 2.
            // The copies made by ToList hold the same objects, so ForEach writes each rank onto
            // the returned models.
            productTotalsModelQuery.ToList().OrderByDescending(x => x.QuantitySold).ThenBy(x => x.ItemDescription).ToList().ForEach(x => x.QuantitySoldRank = counter++);

            // Each ranking restarts at 0 because the lambda keeps incrementing the shared counter.
            counter = 0; //Reset
            // GPDollars is read from the model; it is not assigned in the projection above.
            productTotalsModelQuery.ToList().OrderByDescending(x => x.GPDollars).ThenBy(x => x.ItemDescription).ToList().ForEach(x => x.GPDollarsRank = counter++);

            counter = 0; //Reset
            productTotalsModelQuery.ToList().OrderByDescending(x => x.Sales).ThenBy(x => x.ItemDescription).ToList().ForEach(x => x.SalesRank = counter++);

            // The ranks set above are handed on, since the list holds the same model instances on
            // every enumeration.
            return ProcessAndPopulateEnds(productTotalsModelQuery.AsEnumerable());
        }
    }

    /// <summary>
    /// Per-product kit tax and kit layaway totals.
    /// </summary>
    internal class KitLayawayTaxQueryData
    {
        public decimal KitTaxTotal { get; set; }
        public decimal KitLayawaysTotal { get; set; }
        public long ProductID { get; set; }
    }

    /// <summary>
    /// Per-product kit tax and kit work order totals.
    /// </summary>
    internal class KitWorkOrderTaxQueryData
    {
        public decimal KitTaxTotal { get; set; }
        public decimal KitWorkOrdersTotal { get; set; }
        public long ProductID { get; set; }
    }

    /// <summary>
    /// Holds one list of tax query rows per transaction source; the layaway and special order lists
    /// hold LayawayDetailTax and SpecialOrderDetailTax rather than the query-data classes in this
    /// file.
    /// </summary>
    internal class QueriedData
    {
        public List<LayawayDetailTax> LayawayDetailTaxes { get; set; }

        public List<SpecialOrderDetailTax> SpecialOrderDetailTaxes { get; set; }

        public List<WorkOrderDetailTaxQueryData> WorkOrderDetailTaxes { get; set; }

        public List<SaleDetailTaxQueryData> SaleDetailTaxes { get; set; }

        public List<KitSaleDetailTaxQueryData> KitSaleDetailTaxes { get; set; }

        public List<KitReturnDetailTaxQueryData> KitReturnDetailTaxes { get; set; }

        public List<ReturnDetailTaxQueryData> ReturnDetailTaxes { get; set; }

        public List<OutboundTaxQueryData> OutboundTaxes { get; set; }

        public List<OutboundTradeTaxQueryData> OutboundTradeTaxes { get; set; }

        public List<InboundTradeTaxQueryData> InboundTradeTaxes { get; set; }

        public List<InboundReturnTaxQueryData> InboundReturnTaxes { get; set; }
    }

    /// <summary>
    /// Work order rows are keyed by TaxRateId alone, with no ProductID, unlike the sale and return
    /// rows.
    /// </summary>
    internal class WorkOrderDetailTaxQueryData
    {
        public int TaxRateId { get; set; }
        public decimal WorkOrderTaxTotal { get; set; }
        public decimal WorkOrderPaymentTotal { get; set; }
    }

    /// <summary>
    /// Sale rows carry both TaxRateId and ProductID, so totals can be split by rate and by product.
    /// </summary>
    internal class SaleDetailTaxQueryData
    {
        public int TaxRateId { get; set; }
        public decimal SalesTaxTotal { get; set; }
        public decimal SalesPaymentTotal { get; set; }
        public long ProductID { get; set; }
    }

    internal class KitSaleDetailTaxQueryData
    {
        public int TaxRateId { get; set; }
        public decimal KitTaxTotal { get; set; }
        public decimal KitSalesTotal { get; set; }
        public long ProductID { get; set; }
    }


    internal class KitReturnDetailTaxQueryData
    {
        public int TaxRateId { get; set; }
        public decimal KitTaxTotal { get; set; }
        public decimal KitReturnsTotal { get; set; }
        public long ProductID { get; set; }
    }

    internal class ReturnDetailTaxQueryData
    {
        public int TaxRateId { get; set; }
        public decimal ReturnTaxTotal { get; set; }
        public decimal ReturnPaymentTotal { get; set; }
        public long ProductID { get; set; }
    }

    /// <summary>
    /// Outbound rows, like the trade and inbound return rows after them, carry only a TaxRateId
    /// with their tax and payment totals.
    /// </summary>
    internal class OutboundTaxQueryData
    {
        public int TaxRateId { get; set; }
        public decimal OutboundTaxTotal { get; set; }
        public decimal OutboundPaymentTotal { get; set; }
    }

    internal class OutboundTradeTaxQueryData
    {
        public int TaxRateId { get; set; }
        public decimal OutboundTradeTaxTotal { get; set; }
        public decimal OutboundTradePaymentAmount { get; set; }
    }

    internal class InboundTradeTaxQueryData
    {
        public int TaxRateId { get; set; }
        public decimal InboundTradeTaxTotal { get; set; }
        public decimal InboundTradePaymentAmount { get; set; }
    }

    internal class InboundReturnTaxQueryData
    {
        public int TaxRateId { get; set; }
        public decimal InboundReturnTaxTotal { get; set; }
        public decimal InboundReturnPaymentAmount { get; set; }
    }
}
