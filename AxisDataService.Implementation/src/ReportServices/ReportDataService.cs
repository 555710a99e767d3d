/*
 * Builds the rows for the store's reports: sales items, itemized and summary sales tax, waiting
 * periods, items per sale, exceptions, value on hand, out of stock, items sold, manufacturers,
 * customer sales and 80/20. Each report entry point opens its own context, raises its command
 * timeout, runs its queries and materializes the rows with ToList before the context is disposed.
 * Most sales figures start from the active details of completed transactions in a date range,
 * taken through GetCompletedTransactionDetails or GetRegisterTransactionDetails. Each detail is a
 * product purchase, a product return, or an outbound or inbound firearm, and returns are made
 * negative so that sums give sales less returns. The sales tax summary collects rate-independent
 * totals into one SalesTaxTempVariables object step by step and copies them onto one row per tax
 * rate. The queries in the tax region group tax rows per rate, and sometimes per product.
 */
using System;
using TaxRateTypeEnum = AxisConstantLibrary.Enums.TaxRateTypeEnum;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data.Entity;
using System.Linq;
using AxisBusinessService.Model.Report;
using AxisCommonModel.Reports;
using AxisConstantLibrary.Enums;
using AxisDataService.Interfaces.ReportServices;
using Axis.Shared.Common.Helpers;
using TALLARIO.DataLayer;
using TALLARIO.DataLayer.QueryFilters;
using Transaction = TALLARIO.DataLayer.Transaction;
using UIModels;
using UIModels.Customer;
using UIModels.Reports;
using System.Linq.Expressions;
using LinqKit;
using LinqKit.Core;

namespace AxisDataService.Implementation.ReportServices
{
    using Product = TALLARIO.DataLayer.Product;

    public partial class ReportDataService : BaseReportingDataService, IReportDataService
    {
        /// <summary>
        /// One row per active waiting period detail of the store, split by whether its end has
        /// passed; the customer is the buyer of the firearm's sale.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<WaitingPeriodReportUIModel> GetWaitingPeriodReportData(bool isExpired)
        {
            // The rows are built before the using block ends, so nothing is read from the context
            // after it has been disposed.
            using (var context = new TALLARIOEntities())
            {
                // Read once so that the expired and pending split uses a single instant. A detail
                // ending exactly now counts as pending, because expired needs EndDate strictly
                // earlier.
                var now = DateTime.Now;
                // The Include calls load the waiting period, the firearm's inventory row and the
                // sale's customer in the same query, ready for the projection below. Rows are
                // ordered by EndDate, soonest first, and ToList runs the query here.
                var details = context.WaitingPeriodDetails
                    .Include(d => d.WaitingPeriod)
                    .Include(d => d.OutboundFirearm.FirearmInventory)
                    .Include(d => d.OutboundFirearm.FirearmTransaction.Customer)
                    .Where(d => d.Active && d.WaitingPeriod.CompanyID == CompanyId && d.WaitingPeriod.StoreID == StoreId
                                && (isExpired ? d.EndDate < now : d.EndDate >= now))
                    .OrderBy(d => d.EndDate)
                    .ToList();

                // The mapping runs in memory over the loaded list, which is why null-conditional
                // operators can be used. It still runs inside the using block, so the context is
                // open while customer, address and firearm properties are read.
                return new System.Collections.ObjectModel.ObservableCollection<WaitingPeriodReportUIModel>(details.Select(d =>
                {
                    // A detail whose firearm has no firearm transaction gets no customer:
                    // CustomerID becomes 0, and every name, contact and address field is null.
                    var customer = d.OutboundFirearm.FirearmTransaction?.Customer;
                    var address = customer?.PreferredAddress;
                    var firearm = d.OutboundFirearm.FirearmInventory;
                    // Id and WaitingPeriodDetailID carry the same value. The description joins
                    // manufacturer and model with a space and trims the result, so a missing
                    // manufacturer with model X gives X rather than a leading space. With no
                    // inventory row the description is null. A null Duration becomes 0.
                    return new WaitingPeriodReportUIModel
                    {
                        Id = d.WaitingPeriodDetailID,
                        WaitingPeriodDetailID = d.WaitingPeriodDetailID,
                        WaitingPeriodID = d.WaitingPeriodID,
                        CompanyID = d.WaitingPeriod.CompanyID,
                        StoreID = d.WaitingPeriod.StoreID,
                        CustomerID = customer?.CustomerID ?? 0,
                        LastName = customer?.LastName,
                        FirstName = customer?.FirstName,
                        Phone = customer?.PreferredPhone?.PhoneNumber,
                        Email = customer?.PreferredEmail?.EmailAddr,
                        Address = address?.Address1,
                        City = address?.AddressCity,
                        State = address?.AddressState,
                        Zip = address?.AddressZip,
                        Country = address?.AddressCountry,
                        SerialNumber = firearm?.SerialNumber,
                        LogNumber = firearm?.BoundBookNumber,
                        FirearmDescription = firearm == null ? null : (firearm.Manufacturer + " " + firearm.Model).Trim(),
                        PeriodType = d.WaitingPeriod.FirearmType,
                        PeriodDuration = d.WaitingPeriod.Duration ?? 0,
                        DayOfSale = d.DayOfSale,
                        EndDate = d.EndDate,
                        WaitingPeriodPreCompletedEmailSentID = d.EmailSentPreCompletedID,
                        WaitingPeriodPostCompletedEmailSentID = d.EmailSentPostCompletedID
                    };
                }));
            }
        }

        public IEnumerable<SalesItemReportUIModel> GetSalesItemReportData(DateTime startDate, DateTime endDate)
        {
            using (var context = new TALLARIOEntities())
            {
                // Database.CommandTimeout is in seconds, so these long report queries get 1800
                // seconds instead of the provider default.
                context.Database.CommandTimeout = 1800;
                // ToList runs the query now. Returning the deferred query instead would make the
                // caller read from a context that the using block has already disposed.
                return GetProductTotalsForTransactionItem(startDate, endDate, context).ToList();
            }
        }

        public IEnumerable<ItemizedSalesTaxReportModel> GetItemizedSalesTaxReportData(DateTime startDate, DateTime endDate)
        {
            using (var context = new TALLARIOEntities())
            {
                context.Database.CommandTimeout = 1800;
                // Same pattern as the sales item report: all rows are built before the context is
                // disposed, with the same long timeout.
                return GetProductTotalsForItemizedSalesTaxReport(startDate, endDate, context).ToList();
            }
        }

        #region Sales item and itemized sales tax reports

        /// <summary>
        /// Returns one row per product sale, product return and outbound firearm on completed
        /// transactions within the range, with the customer and the employee who rang it up.
        /// Returns carry negative sales and cost; firearm rows have no ProductID.
        /// </summary>
        private IEnumerable<SalesItemReportUIModel> GetProductTotalsForTransactionItem(DateTime startDate, DateTime endDate, TALLARIOEntities db)
        {
            // The filter keeps a detail when any one of its three line kinds is present and active
            // (for firearms, also not voided). The projection then picks each value by testing the
            // IDs in the order purchase, return, firearm. A return of 25.00 costing 10.00 gives
            // RetailPrice and TotalSales of -25.00, COGS of -10.00 and the label Return. Firearm
            // lines are labelled Sale and use their price in both price columns.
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
            // Computed before the queries, so they compare TransactionType against a plain string
            // value rather than converting the enum inside a query.
            var tradeType = FirearmTransaction.TranType.TRADE.ToString();
            // Still an unexecuted query. Each of the four line kinds below runs it again as its
            // own SQL statement, filtered to that kind, and ToList brings each kind into memory
            // separately.
            var details = GetCompletedTransactionDetails(startDate, endDate, db);

            // Each purchase line becomes a row plus its tax rows. The taxes travel beside the row
            // and are copied into TaxInfo only after the query has run. DefaultIfEmpty(0) makes
            // Tax 0 for a line without tax rows, because a database sum over no rows gives null.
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

            // Returns mirror purchases with the signs flipped. RetailPrice, TotalSales, COGS and
            // Tax are negated, and so is each per-rate TaxAmount, so the TaxInfo entries still add
            // up to Tax. A return of 40.00 taxed 2.40 gives TotalSales -40.00 and Tax -2.40.
            // Return rows carry no discount reason.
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

            // Outbound firearms have no product record, so the product description, department,
            // manufacturer and UPC columns stay empty. The firearm's Cost fills AverageCost, and
            // its Price fills both price columns.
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

            // Inbound firearms carry no sales amounts. Their cost lands in exactly one column:
            // UsedGunCredit when the firearm transaction type equals tradeType, FirearmPayout
            // otherwise. A trade-in costed at 300.00 gives UsedGunCredit 300.00 and FirearmPayout
            // null. Tax and the per-rate taxes are negated, as for returns. TransactionType shows
            // the firearm transaction's own type instead of Sale or Return.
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

            // The four lists are joined in memory. Each row gets the report range and its tax
            // list, and rows are then sorted by transaction time. OrderBy is stable, so lines
            // sharing a timestamp stay in the order purchases, returns, outbound firearms, inbound
            // firearms.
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

        /// <summary>
        /// Builds the sales tax summary. Totals that do not depend on a tax rate are gathered once
        /// into salesTaxTempVariables and copied onto one row per tax rate, and GetTaxTotals then
        /// adds that rate's own figures to the row. A register name limits the gathered totals to
        /// that register.
        /// </summary>
        public IEnumerable<SalesTaxReportUIModel> GetSalesTaxReportData(DateTime startDate, DateTime endDate, string registerName = null)
        {
            var resultsList = new List<SalesTaxReportUIModel>();
            // Holds the running totals between steps. GetSalesTaxLayawayInfo and GetWebOrderTotals
            // receive it and return it, and the later assignments add to the values they set.
            var salesTaxTempVariables = new SalesTaxTempVariables();
            using (var context = new TALLARIOEntities())
            {
                context.Database.CommandTimeout = 1800;
                // The rates and the gift card, deposit and membership payment product IDs are read
                // once here and passed to every total, so each query leaves out the same products.
                var taxRates = GetAllTaxRates(context);
                var giftCardProductId = GetGiftCardProductID(context);
                var depositProductId = GetDepositProductID(context);
                var membershipPaymentTypeId = GetMembershipPaymentId(context);

                // A null or blank name takes the second branch, which passes null to the layaway,
                // web order, payment and taxable steps. In both branches the layaway step comes
                // first, because LayawayCompletedTotal, LayawayCompletedTaxable and
                // LayawayCompletedExempt must be filled before they are added to the payment,
                // taxable and exempt totals.
                if (!string.IsNullOrWhiteSpace(registerName))
                {
                    salesTaxTempVariables = GetSalesTaxLayawayInfo(context, startDate, endDate, salesTaxTempVariables, registerName);
                    salesTaxTempVariables = GetWebOrderTotals(context,startDate,endDate,salesTaxTempVariables,registerName);
                    salesTaxTempVariables.TotalPaymentAmounts = GetTotalPaymentAmounts(context, startDate, endDate, giftCardProductId, depositProductId, registerName) + salesTaxTempVariables.LayawayCompletedTotal;
                    salesTaxTempVariables.TotalTaxableSales = GetTotalTaxableAmounts(context, startDate, endDate, giftCardProductId, depositProductId, registerName) + salesTaxTempVariables.LayawayCompletedTaxable;
                    // Non-taxable sales are whatever the payments hold beyond the taxable part:
                    // payments of 1000.00 with 800.00 taxable leave 200.00 non-taxable.
                    salesTaxTempVariables.TotalNonTaxableSales = salesTaxTempVariables.TotalPaymentAmounts - salesTaxTempVariables.TotalTaxableSales;
                    // Passing salesTaxTempVariables lets GetTaxExemptTotals also fill its
                    // TaxExemptCategories list, which every output row then copies.
                    salesTaxTempVariables.TaxExemptTotal = GetTaxExemptTotals(context, startDate, endDate, membershipPaymentTypeId, giftCardProductId, depositProductId, registerName,salesTaxTempVariables) + salesTaxTempVariables.LayawayCompletedExempt;
                }
                else
                {
                    salesTaxTempVariables = GetSalesTaxLayawayInfo(context, startDate, endDate, salesTaxTempVariables,null);
                    salesTaxTempVariables = GetWebOrderTotals(context,startDate,endDate,salesTaxTempVariables,null);
                    salesTaxTempVariables.TotalPaymentAmounts = GetTotalPaymentAmounts(context, startDate, endDate, giftCardProductId, depositProductId,null) + salesTaxTempVariables.LayawayCompletedTotal;
                    salesTaxTempVariables.TotalTaxableSales = GetTotalTaxableAmounts(context, startDate, endDate, giftCardProductId, depositProductId,null) + salesTaxTempVariables.LayawayCompletedTaxable;
                    salesTaxTempVariables.TotalNonTaxableSales = salesTaxTempVariables.TotalPaymentAmounts - salesTaxTempVariables.TotalTaxableSales;
                    salesTaxTempVariables.TaxExemptTotal = GetTaxExemptTotals(context, startDate, endDate, membershipPaymentTypeId, giftCardProductId, depositProductId, registerName, salesTaxTempVariables) + salesTaxTempVariables.LayawayCompletedExempt;
                }

                // With no tax rates at all, the report still returns one row, labelled No Taxes
                // Set Up. It carries the rate-independent totals with zero tax rate, amount and
                // type.
                if (!taxRates.Any())
                {
                    // The completed layaway figures are shown with their sign flipped, while the
                    // created layaway figures keep theirs. The per-rate rows and the fallback rows
                    // below follow the same rule.
                    var model = new SalesTaxReportUIModel
                    {
                        TaxType = "No Taxes Set Up",
                        TotalTaxableSales = salesTaxTempVariables.TotalTaxableSales,
                        TotalNonTaxableSales = salesTaxTempVariables.TotalNonTaxableSales,
                        TaxExemptTotal = salesTaxTempVariables.TaxExemptTotal,
                        TaxExemptCategories = salesTaxTempVariables.TaxExemptCategories,
                        LayawayCompletedTaxable = -salesTaxTempVariables.LayawayCompletedTaxable,
                        LayawayCompletedNonTaxable = -salesTaxTempVariables.LayawayCompletedNonTaxable,
                        LayawayCompletedExempt = -salesTaxTempVariables.LayawayCompletedExempt,
                        LayawayCompletedTaxCollected = -salesTaxTempVariables.LayawayCompletedTaxCollected,
                        LayawayCreatedTaxable = salesTaxTempVariables.LayawayCreatedTaxable,
                        LayawayCreatedNonTaxable = salesTaxTempVariables.LayawayCreatedNontaxable,
                        LayawayCreatedExempt = salesTaxTempVariables.LayawayCreatedExempt,
                        LayawayCreatedTaxCollected = salesTaxTempVariables.LayawayCreatedTaxCollected,
                        WebOrderSalesTotal = salesTaxTempVariables.TotalWebOrderSales,
                        WebOrderTaxTotal = salesTaxTempVariables.WebOrderTaxCollected,
                        TaxAmt = 0,
                        TaxRate = 0,
                        RateType = 0
                    };

                    resultsList.Add(model);
                }
                else
                {
                    // One QueriedData instance is created before the loop and handed to every
                    // GetTaxTotals call.
                    var data = new QueriedData();

                    foreach (var taxRate in taxRates)
                    {
                        // TaxRate is filled only for percent rates and TaxAmount only for dollar
                        // rates, so each row shows its value in one of the two columns and
                        // RateType tells which. A rate of any other type gets 0 in both columns.
                        var salesTaxReportUIModel = new SalesTaxReportUIModel
                        {
                            TaxType = GetTaxIDName(context, taxRate.TaxTypeID),
                            TotalTaxableSales = salesTaxTempVariables.TotalTaxableSales,
                            TotalNonTaxableSales = salesTaxTempVariables.TotalNonTaxableSales,
                            TaxExemptTotal = salesTaxTempVariables.TaxExemptTotal,
                            TaxExemptCategories = salesTaxTempVariables.TaxExemptCategories,
                            LayawayCompletedTaxable = -salesTaxTempVariables.LayawayCompletedTaxable,
                            LayawayCompletedNonTaxable = -salesTaxTempVariables.LayawayCompletedNonTaxable,
                            LayawayCompletedExempt = -salesTaxTempVariables.LayawayCompletedExempt,
                            LayawayCompletedTaxCollected = -salesTaxTempVariables.LayawayCompletedTaxCollected,
                            LayawayCreatedTaxable = salesTaxTempVariables.LayawayCreatedTaxable,
                            LayawayCreatedNonTaxable = salesTaxTempVariables.LayawayCreatedNontaxable,
                            LayawayCreatedExempt = salesTaxTempVariables.LayawayCreatedExempt,
                            LayawayCreatedTaxCollected = salesTaxTempVariables.LayawayCreatedTaxCollected,
                            WebOrderSalesTotal = salesTaxTempVariables.TotalWebOrderSales,
                            WebOrderTaxTotal = salesTaxTempVariables.WebOrderTaxCollected,
                            TaxRate = taxRate.TaxType.TaxRateType == (int) TaxRateTypeEnum.Percent ? taxRate.TaxRateValue : 0,
                            TaxAmount = taxRate.TaxType.TaxRateType == (int) TaxRateTypeEnum.Dollar ? taxRate.TaxRateValue : 0,
                            RateType = taxRate.TaxType.TaxRateType,
                            IsLayawayInfoDisplayed = salesTaxTempVariables.LayawayDisplayInfo
                        };

                        // The d format gives the short date pattern of the current culture.
                        salesTaxReportUIModel.TaxStartDate = ((DateTime) taxRate.StartDate).ToString("d");

                        // if the Tax End Date is in the past, set the indicator, otherwise, set it to CURRENT.
                        var taxEndDate = (DateTime) taxRate.EndDate;
                        salesTaxReportUIModel.TaxEndDate = taxEndDate < DateTime.Now ? taxEndDate.ToString("d") : "CURRENT";

                        // GetTaxTotals returns a row that replaces the local one. Its
                        // TaxableSales, NonTaxableSales and TaxAmt decide whether the row is kept
                        // below.
                        salesTaxReportUIModel = GetTaxTotals(context, startDate, endDate, taxRate, salesTaxReportUIModel,
                            salesTaxTempVariables.TotalPaymentAmounts, giftCardProductId, depositProductId, registerName,
                            data);

                        // A rate with no taxable sales, no non-taxable sales and no tax in the
                        // range is dropped, for example a rate that ended before any sale in the
                        // range.
                        if(salesTaxReportUIModel.TaxableSales != 0 || salesTaxReportUIModel.NonTaxableSales != 0  || salesTaxReportUIModel.TaxAmt != 0)
                            resultsList.Add(salesTaxReportUIModel);
                    }
                    // Layaway figures count only when the layaway display flag is set and at least
                    // one of the six completed or created amounts is not zero. The tax collected
                    // amounts play no part in this check.
                    var displayLayaway = salesTaxTempVariables.LayawayDisplayInfo && 
                        (salesTaxTempVariables.LayawayCompletedTaxable != 0 ||
                        salesTaxTempVariables.LayawayCompletedNonTaxable != 0 ||
                        salesTaxTempVariables.LayawayCompletedExempt != 0 ||
                        salesTaxTempVariables.LayawayCreatedTaxable != 0 ||
                        salesTaxTempVariables.LayawayCreatedNontaxable != 0 ||
                        salesTaxTempVariables.LayawayCreatedExempt != 0);
                    // When there are exempt sales, layaway figures or web order sales but no rate
                    // row survived the filter above, those totals would be lost. Rows for the
                    // rates still in force are added instead.
                    if(salesTaxTempVariables.TaxExemptTotal != 0 ||
                        displayLayaway ||
                        salesTaxTempVariables.TotalWebOrderSales != 0)
                    {
                        if(resultsList.Count == 0)
                        {
                            foreach(var taxRate in taxRates)
                            {
                                // Only rates whose EndDate is today or later, and whose tax type
                                // IsTaxActive reports as active, get a fallback row.
                                if (taxRate.EndDate >= DateTime.Today && IsTaxActive(context, taxRate.TaxTypeID))
                                {
                                    // These fallback rows carry the rate-independent totals, with
                                    // TaxAmt, TaxableSales and NonTaxableSales set to 0 because
                                    // the per-rate figures were all zero.
                                    var insertModel = new SalesTaxReportUIModel
                                    {
                                        TaxType = GetTaxIDName(context, taxRate.TaxTypeID),
                                        TotalTaxableSales = salesTaxTempVariables.TotalTaxableSales,
                                        TotalNonTaxableSales = salesTaxTempVariables.TotalNonTaxableSales,
                                        TaxExemptTotal = salesTaxTempVariables.TaxExemptTotal,
                                        TaxExemptCategories = salesTaxTempVariables.TaxExemptCategories,
                                        WebOrderSalesTotal = salesTaxTempVariables.TotalWebOrderSales,
                                        LayawayCompletedTaxable = -salesTaxTempVariables.LayawayCompletedTaxable,
                                        LayawayCompletedNonTaxable = -salesTaxTempVariables.LayawayCompletedNonTaxable,
                                        LayawayCompletedExempt = -salesTaxTempVariables.LayawayCompletedExempt,
                                        LayawayCompletedTaxCollected = -salesTaxTempVariables.LayawayCompletedTaxCollected,
                                        LayawayCreatedTaxable = salesTaxTempVariables.LayawayCreatedTaxable,
                                        LayawayCreatedNonTaxable = salesTaxTempVariables.LayawayCreatedNontaxable,
                                        LayawayCreatedExempt = salesTaxTempVariables.LayawayCreatedExempt,
                                        LayawayCreatedTaxCollected = salesTaxTempVariables.LayawayCreatedTaxCollected,
                                        IsLayawayInfoDisplayed = salesTaxTempVariables.LayawayDisplayInfo,
                                        TaxRate = taxRate.TaxType.TaxRateType == (int) TaxRateTypeEnum.Percent ? taxRate.TaxRateValue : 0,
                                        TaxAmount = taxRate.TaxType.TaxRateType == (int) TaxRateTypeEnum.Dollar ? taxRate.TaxRateValue : 0,
                                        RateType = taxRate.TaxType.TaxRateType,
                                        TaxAmt = 0,
                                        TaxableSales = 0,
                                        NonTaxableSales = 0,
                                        WebOrderTaxTotal = salesTaxTempVariables.WebOrderTaxCollected,
                                    };

                                    // Same start and end labels as the per-rate rows above.
                                    insertModel.TaxStartDate = ((DateTime) taxRate.StartDate).ToString("d");

                                    // if the Tax End Date is in the past, set the indicator, otherwise, set it to CURRENT.
                                    var taxEndDate = (DateTime) taxRate.EndDate;
                                    insertModel.TaxEndDate = taxEndDate < DateTime.Now ? taxEndDate.ToString("d") : "CURRENT";

                                    resultsList.Add(insertModel);
                                };
                            };
                        };
                    };
                }
                // The list holds the single No Taxes Set Up row, the per-rate rows, or the
                // fallback rows. It is empty when rates exist but none had activity and no exempt,
                // layaway or web totals apply.
                return resultsList;
            }
        }

        /// <summary>
        /// Active details of active completed transactions of this company and store in the
        /// half-open range [startDate, endDate), optionally for one register.
        /// </summary>
        private IQueryable<TransactionDetail> GetRegisterTransactionDetails(TALLARIOEntities db, DateTime startDate, DateTime endDate, string registerName)
        {
            // AsExpandable lets LinqKit inline the combined filter expressions so that Entity
            // Framework can translate them. A null registerName keeps every register; otherwise
            // only transactions whose UpdateMachineName equals it are kept. The result is still a
            // query, so each caller adds its own filters before anything runs.
            return db.Transactions.AsExpandable()
                .Where(TransactionFilters.IsComplete
                    .And(TransactionFilters.TimeStampBetween(startDate, endDate))
                    .And(transaction => transaction.CompanyID == CompanyId
                                        && transaction.StoreID == StoreId
                                        && (registerName == null || transaction.UpdateMachineName == registerName)))
                .SelectMany(transaction => transaction.TransactionDetails)
                .Where(TransactionDetailFilters.IsActive);
        }

        /// <summary>
        /// Sales less returns on taxable transactions, leaving out gift card and deposit products
        /// (they are reported in their own sections) and web orders (reported by GetWebOrderTotals).
        /// </summary>
        public decimal GetTotalPaymentAmounts(TALLARIOEntities db, DateTime startDate, DateTime endDate, long giftCardProductId, long depositProductId, string registerName = null)
        {
            // Only taxable transactions that are not web sales orders count. Each of the three
            // sums below is its own query, and DefaultIfEmpty(0) makes an empty set sum to 0.
            // Purchases of 500.00, firearms of 700.00 and returns of 50.00 give 1150.00.
            var details = GetRegisterTransactionDetails(db, startDate, endDate, registerName)
                .Where(td => td.Transaction.Taxable && td.Transaction.TransactionType != TransactionFilters.WebSalesOrderType);

            var purchases = details.Where(td => td.ProductPurchase != null && td.ProductPurchase.Active
                                                && td.ProductPurchase.ProductID != giftCardProductId && td.ProductPurchase.ProductID != depositProductId)
                .Select(td => td.ProductPurchase.PriceCharged).DefaultIfEmpty(0).Sum();
            var returns = details.Where(td => td.ProductReturn != null && td.ProductReturn.Active
                                              && td.ProductReturn.ProductID != giftCardProductId && td.ProductReturn.ProductID != depositProductId)
                .Select(td => td.ProductReturn.ReturnAmount).DefaultIfEmpty(0).Sum();
            // Outbound firearms are counted when active. The gift card and deposit exclusions do
            // not apply to them.
            var firearmsSold = details.Where(td => td.OutboundFirearm != null && td.OutboundFirearm.Active)
                .Select(td => td.OutboundFirearm.Price).DefaultIfEmpty(0).Sum();

            return purchases + firearmsSold - returns;
        }

        /// <summary>
        /// The part of GetTotalPaymentAmounts whose lines carry at least one tax row, the same rule
        /// GetSalesTaxLayawayInfo uses for layaway details.
        /// </summary>
        public decimal GetTotalTaxableAmounts(TALLARIOEntities db, DateTime startDate, DateTime endDate, long giftCardProductId, long depositProductId, string registerName = null)
        {
            // Uses the same sets as GetTotalPaymentAmounts, narrowed to lines with at least one
            // tax row; a line taxed at two rates still counts once. If 400.00 of 500.00 in
            // purchases has tax rows and nothing else is taxed, the result is 400.00.
            var details = GetRegisterTransactionDetails(db, startDate, endDate, registerName)
                .Where(td => td.Transaction.Taxable && td.Transaction.TransactionType != TransactionFilters.WebSalesOrderType);

            var purchases = details.Where(td => td.ProductPurchase != null && td.ProductPurchase.Active
                                                && td.ProductPurchase.ProductID != giftCardProductId && td.ProductPurchase.ProductID != depositProductId
                                                && td.ProductPurchase.ProductPurchaseTaxes.Any())
                .Select(td => td.ProductPurchase.PriceCharged).DefaultIfEmpty(0).Sum();
            var returns = details.Where(td => td.ProductReturn != null && td.ProductReturn.Active
                                              && td.ProductReturn.ProductID != giftCardProductId && td.ProductReturn.ProductID != depositProductId
                                              && td.ProductReturn.ProductReturnTaxes.Any())
                .Select(td => td.ProductReturn.ReturnAmount).DefaultIfEmpty(0).Sum();
            var firearmsSold = details.Where(td => td.OutboundFirearm != null && td.OutboundFirearm.Active
                                                   && td.OutboundFirearm.OutboundFirearmTaxes.Any())
                .Select(td => td.OutboundFirearm.Price).DefaultIfEmpty(0).Sum();

            return purchases + firearmsSold - returns;
        }

        /// <summary>
        /// Sales less returns on tax exempt (not taxable) transactions, leaving out gift card,
        /// deposit and membership payment products. When sttv is given, its TaxExemptCategories
        /// receive the total per exemption category.
        /// </summary>
        public decimal GetTaxExemptTotals(TALLARIOEntities db, DateTime startDate, DateTime endDate, long membershipPaymentTypeId, long giftCardProductId, long depositProductId, string registerName = null, SalesTaxTempVariables sttv = null)
        {
            // Only non-taxable transactions that are not web sales orders count. Unlike the
            // taxable totals, lines of the membership payment product are also left out, but only
            // for purchases and returns.
            var details = GetRegisterTransactionDetails(db, startDate, endDate, registerName)
                .Where(td => !td.Transaction.Taxable && td.Transaction.TransactionType != TransactionFilters.WebSalesOrderType);

            // Purchases, firearms and returns are merged into one query of category and signed
            // amount, with returns negative, so a single grouping gives sales less returns per
            // category.
            var lines = details.Where(td => td.ProductPurchase != null && td.ProductPurchase.Active
                                            && td.ProductPurchase.ProductID != giftCardProductId && td.ProductPurchase.ProductID != depositProductId
                                            && td.ProductPurchase.ProductID != membershipPaymentTypeId)
                .Select(td => new { td.Transaction.TaxExemptCategoryID, Amount = td.ProductPurchase.PriceCharged })
                .Concat(details.Where(td => td.OutboundFirearm != null && td.OutboundFirearm.Active)
                    .Select(td => new { td.Transaction.TaxExemptCategoryID, Amount = td.OutboundFirearm.Price }))
                .Concat(details.Where(td => td.ProductReturn != null && td.ProductReturn.Active
                                            && td.ProductReturn.ProductID != giftCardProductId && td.ProductReturn.ProductID != depositProductId
                                            && td.ProductReturn.ProductID != membershipPaymentTypeId)
                    .Select(td => new { td.Transaction.TaxExemptCategoryID, Amount = -td.ProductReturn.ReturnAmount }));

            // Grouped and summed in the database. A category with a sale of 200.00 and a return of
            // 20.00 gives 180.00. Transactions without a category form one group keyed null.
            var byCategory = lines.GroupBy(l => l.TaxExemptCategoryID)
                .Select(g => new { TaxExemptCategoryID = g.Key, Amount = g.Sum(l => l.Amount) })
                .ToList();

            if (sttv != null)
            {
                // Names are read in a second query for the non-null category IDs; Contains on the
                // list becomes an IN filter. The null group is left out of the category list but
                // still counts in the total returned below.
                var categoryIds = byCategory.Where(c => c.TaxExemptCategoryID != null).Select(c => c.TaxExemptCategoryID.Value).ToList();
                var names = db.TaxExemptCategories.Where(c => categoryIds.Contains(c.TaxExemptCategoryID))
                    .Select(c => new { c.TaxExemptCategoryID, c.Description }).ToList();
                // Each category gets its summed amount and the description found in the loaded
                // names. An ID with no matching category row gets a null description.
                sttv.TaxExemptCategories = byCategory.Where(c => c.TaxExemptCategoryID != null)
                    .Select(c => new TaxExemptCategoryTempVariables
                    {
                        TaxCategoryID = c.TaxExemptCategoryID.Value,
                        Amount = c.Amount,
                        TaxExemptCategoryDescription = names.Where(n => n.TaxExemptCategoryID == c.TaxExemptCategoryID).Select(n => n.Description).FirstOrDefault()
                    }).ToList();
            }

            // Summed in memory over all groups, the null one included. With 180.00 in one category
            // and 50.00 without a category the result is 230.00; with no lines it is 0.
            return byCategory.Sum(c => c.Amount);
        }

        /// <summary>
        /// Fills TotalWebOrderSales (sales less returns) and WebOrderTaxCollected from completed
        /// web sales order transactions in the range.
        /// </summary>
        public SalesTaxTempVariables GetWebOrderTotals(TALLARIOEntities db, DateTime startDate, DateTime endDate, SalesTaxTempVariables sttv, string registerName = null)
        {
            // Only web sales order transactions count, with no Taxable filter, so exempt web
            // orders are included here.
            var details = GetRegisterTransactionDetails(db, startDate, endDate, registerName)
                .Where(td => td.Transaction.TransactionType == TransactionFilters.WebSalesOrderType);

            var purchases = details.Where(td => td.ProductPurchase != null && td.ProductPurchase.Active).Select(td => td.ProductPurchase);
            var returns = details.Where(td => td.ProductReturn != null && td.ProductReturn.Active).Select(td => td.ProductReturn);

            // Both totals subtract returns. Sales of 120.00 with a return of 20.00 give 100.00,
            // and the tax collected is purchase tax less return tax. The object passed in is
            // changed and then returned.
            sttv.TotalWebOrderSales = purchases.Select(p => p.PriceCharged).DefaultIfEmpty(0).Sum()
                                      - returns.Select(r => r.ReturnAmount).DefaultIfEmpty(0).Sum();
            sttv.WebOrderTaxCollected = purchases.SelectMany(p => p.ProductPurchaseTaxes).Select(t => t.TaxAmount).DefaultIfEmpty(0).Sum()
                                        - returns.SelectMany(r => r.ProductReturnTaxes).Select(t => t.TaxAmount).DefaultIfEmpty(0).Sum();
            return sttv;
        }

        /// <summary>
        /// Sales less returns per product department, without gift card and deposit products.
        /// </summary>
        public IEnumerable<DepartmentSale> GetTotalSalesByDepartment(TALLARIOEntities db, DateTime startDate, DateTime endDate, long giftCardProductId, long depositProductId, string registerName = null)
        {
            // Every transaction counts here, taxable or not and web orders included. Only gift
            // card and deposit products are left out.
            var details = GetRegisterTransactionDetails(db, startDate, endDate, registerName);

            // Each purchase counts as quantity 1 and each return as -1 with its amount negated, so
            // a department with three sales and one return gets Count 2.
            var lines = details.Where(td => td.ProductPurchase != null && td.ProductPurchase.Active
                                            && td.ProductPurchase.ProductID != giftCardProductId && td.ProductPurchase.ProductID != depositProductId)
                .Select(td => new { Department = td.ProductPurchase.Product.DepartmentAttribute.Name, Amount = td.ProductPurchase.PriceCharged, Qty = 1 })
                .Concat(details.Where(td => td.ProductReturn != null && td.ProductReturn.Active
                                            && td.ProductReturn.ProductID != giftCardProductId && td.ProductReturn.ProductID != depositProductId)
                    .Select(td => new { Department = td.ProductReturn.Product.DepartmentAttribute.Name, Amount = -td.ProductReturn.ReturnAmount, Qty = -1 }));

            // The grouping runs in the database. DepartmentSale rows are then built in memory
            // after ToList, each stamped with the registerName used, which is null when all
            // registers are reported.
            return lines.GroupBy(l => l.Department)
                .Select(g => new { Department = g.Key, Total = g.Sum(l => l.Amount), Count = g.Sum(l => l.Qty) })
                .ToList()
                .Select(g => new DepartmentSale { Department = g.Department, Total = g.Total, Count = g.Count, RegisterName = registerName })
                .OrderBy(d => d.Department)
                .ToList();
        }

        /// <summary>
        /// Gift cards sold in the range: purchases of the gift card product.
        /// </summary>
        public SectionDetails GetGiftCardPurchases(TALLARIOEntities db, DateTime startDate, DateTime endDate, long giftCardProductId, string registerName = null)
        {
            // Count and Sum are two separate queries over the same filter. DefaultIfEmpty keeps
            // the amount at 0 when no gift cards were sold.
            var purchases = GetRegisterTransactionDetails(db, startDate, endDate, registerName)
                .Where(td => td.ProductPurchase != null && td.ProductPurchase.Active && td.ProductPurchase.ProductID == giftCardProductId)
                .Select(td => td.ProductPurchase.PriceCharged);

            return new SectionDetails { TotalCount = purchases.Count(), TotalAmount = purchases.DefaultIfEmpty(decimal.Zero).Sum() };
        }

        /// <summary>
        /// Gift cards returned in the range: returns of the gift card product, reported negative.
        /// </summary>
        public SectionDetails GetGiftCardReturns(TALLARIOEntities db, DateTime startDate, DateTime endDate, long giftCardProductId, string registerName = null)
        {
            var returns = GetRegisterTransactionDetails(db, startDate, endDate, registerName)
                .Where(td => td.ProductReturn != null && td.ProductReturn.Active && td.ProductReturn.ProductID == giftCardProductId)
                .Select(td => td.ProductReturn.ReturnAmount);

            // The count stays positive while the amount is negated, so two returns of 25.00 give
            // TotalCount 2 and TotalAmount -50.00.
            return new SectionDetails { TotalCount = returns.Count(), TotalAmount = -returns.DefaultIfEmpty(decimal.Zero).Sum() };
        }

        /// <summary>
        /// Deposits taken in the range on active completed transactions of this company and store.
        /// </summary>
        public SectionDetails GetDepositPurchases(TALLARIOEntities db, DateTime startDate, DateTime endDate, string registerName = null)
        {
            // Deposits are joined to their transactions directly rather than through transaction
            // details. Status C and the start-included, end-excluded timestamp range are written
            // out here, and a null registerName keeps all registers.
            var deposits = from deposit in db.Deposits
                           join transaction in db.Transactions on deposit.TransactionID equals transaction.TransactionID
                           where deposit.Active
                                 && deposit.CompanyID == CompanyId
                                 && deposit.StoreID == StoreId
                                 && transaction.Active
                                 && transaction.TransactionStatus == "C"
                                 && transaction.TransTimeStamp >= startDate
                                 && transaction.TransTimeStamp < endDate
                                 && (registerName == null || transaction.UpdateMachineName == registerName)
                           select deposit.Amount;

            return new SectionDetails { TotalCount = deposits.Count(), TotalAmount = deposits.DefaultIfEmpty(decimal.Zero).Sum() };
        }

        /// <summary>
        /// Firearms bought from customers in the range; the amount paid out is reported negative.
        /// </summary>
        public SectionDetails GetFirearmPayout(TALLARIOEntities db, DateTime startDate, DateTime endDate, string registerName = null)
        {
            // Counts each active inbound firearm on the matched details and sums its Cost. The
            // amount is negated, so firearms costed at 300.00 and 200.00 give TotalCount 2 and
            // TotalAmount -500.00.
            var payouts = GetRegisterTransactionDetails(db, startDate, endDate, registerName)
                .Where(td => td.InboundFirearm != null && td.InboundFirearm.Active)
                .Select(td => td.InboundFirearm.Cost);

            return new SectionDetails { TotalCount = payouts.Count(), TotalAmount = -payouts.DefaultIfEmpty(decimal.Zero).Sum() };
        }

        /// <summary>
        /// One row per active completed transaction of the given customers in [startDate, endDate),
        /// newest first, with its sales total (sales less returns).
        /// </summary>
        public IEnumerable<BasicTransactionTotalsModel> GetBasicTransactionTotalsByCustomer(TALLARIOEntities db, DateTime startDate, DateTime endDate, IEnumerable<int> customerIDs)
        {
            // The IDs are copied to a list so that Contains becomes an IN filter; an empty list
            // yields no rows. Only active product purchases and returns make up TotalSales, so
            // firearm lines add nothing to it.
            var ids = customerIDs.ToList();
            return db.Transactions
                .Where(t => ids.Contains(t.CustomerID)
                            && t.Active
                            && t.TransactionStatus == "C"
                            && t.TransTimeStamp >= startDate
                            && t.TransTimeStamp < endDate)
                .OrderByDescending(t => t.TransTimeStamp)
                .Select(t => new BasicTransactionTotalsModel
                {
                    TransactionID = t.TransactionID,
                    CustomerID = t.CustomerID,
                    TransactionDate = t.TransTimeStamp,
                    TotalSales = t.TransactionDetails.Where(td => td.Active && td.ProductPurchase != null).Select(td => td.ProductPurchase.PriceCharged).DefaultIfEmpty(0).Sum()
                                 - t.TransactionDetails.Where(td => td.Active && td.ProductReturn != null).Select(td => td.ProductReturn.ReturnAmount).DefaultIfEmpty(0).Sum()
                })
                .ToList();
        }

        /// <summary>
        /// COGS and average value on hand per product over the range, from GetTurnInfo.
        /// </summary>
        public IEnumerable<InventoryTurnsReportUIModel> GetInventoryTurnsReportData(DateTime startDate, DateTime endDate)
        {
            // GetTurnInfo supplies the figures; only Cogs and AvgValueOnHand are copied. ToList
            // runs before the context closes.
            using (var context = new TALLARIOEntities())
            {
                context.Database.CommandTimeout = 1800;
                return GetTurnInfo(context, startDate, endDate)
                    .Select(t => new InventoryTurnsReportUIModel { COGS = t.Cogs, AvgVoH = t.AvgValueOnHand })
                    .ToList();
            }
        }

        #region Tax queries for GetTaxTotals

        /// <summary>
        /// Returns the tax and payment totals per tax rate of active, non-kit details on completed,
        /// delivered work orders whose latest active payment falls within the range and sits on a
        /// completed taxable transaction that is not a web sales order.
        /// </summary>
        private List<WorkOrderDetailTaxQueryData> GetQueriedDataWorkOrderDetailTaxes(TALLARIOEntities db, DateTime startDate, DateTime endDate, string registerName)
        {
            // Details with kit details are left out here, because GetKitWorkOrderTaxes reads their
            // kit taxes. The payment total adds Cost times Quantity once per tax row, so a detail
            // of 3 at 10.00 taxed at two rates adds 30.00 to each rate's group.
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
            // Read into locals so the query compares against captured values.
            var completedStatus = TransactionFilters.CompletedStatus;
            var webSalesOrderType = TransactionFilters.WebSalesOrderType;

            // Each work order is judged by its latest active payment and counts only in the range
            // that payment falls in. One paid partly in one month and finished in the next appears
            // only in the later month's report. That payment must sit on at least one active,
            // completed, taxable, non-web transaction, on the named register when one is given.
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
            // Purchases with kit details are left out, since the kit sale query covers them.
            // Grouping is per rate and product, and the price is added once per tax row. A product
            // sold twice at 10.00 under one rate gives SalesPaymentTotal 20.00, and a product
            // taxed at two rates shows its price under both.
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
            // Works on the kit details of each active purchase. Only active kit details count,
            // grouped by rate and by the kit detail's own product, with the kit detail's
            // PriceCharged as the sales figure.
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
            // Like the kit sale query but over product returns. The amounts stay positive here.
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
            // The rate ID is copied to a local so the query compares against a scalar. Layaways
            // are kept when completed, with payments, paid off in the range, on a completed
            // taxable transaction and not on a web sales order. The register test uses the
            // layaway's own UpdateMachineName. The query is returned unexecuted.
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
            // Starts from the same paid work order details as the non-kit query, but takes only
            // their active kit details and only tax rows of the given rate. The query is returned
            // unexecuted.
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
            // The non-kit counterpart of the kit return query. Totals stay positive, and the
            // return amount is added once per tax row, as in the sale query.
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
            // tradeOnly false keeps transactions with no active firearm transaction of the inbound
            // trade type.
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
            // tradeOnly true keeps the same firearms on transactions that do hold an inbound
            // trade. Together the two queries split outbound firearm taxes with no overlap.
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
            // Comparing the Any result with tradeOnly picks one side of the split. The firearm
            // must also be active and not voided.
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
            // Grouped per rate. The payment figure is the inbound firearm's Cost, added once per
            // tax row.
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
            // The payment figure is the firearm's ReturnAmount, or its Cost when ReturnAmount is
            // null. A return recorded without an amount and costed at 250.00 adds 250.00.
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
            // The type is matched on the inbound firearm's own firearm transaction, so the same
            // helper serves trade-ins and returns when given the matching type string.
            return transactionQuery
                .SelectMany(transaction => transaction.TransactionDetails)
                .Where(detail => detail.Active && detail.InboundFirearmID != null && detail.InboundFirearm.Active
                    && detail.InboundFirearm.FirearmTransaction.TransactionType == firearmTransactionType)
                .SelectMany(detail => detail.InboundFirearm.InboundFirearmTaxes);
        }

        #endregion

        /// <summary>
        /// Takes the rows of GetItemsPerSale, puts report-wide totals on every row, and fills
        /// employee and salesperson names from this store's employees.
        /// </summary>
        public IEnumerable<ItemsPerSaleReportUIModel> GetItemsPerSaleReportData(DateTime startDate, DateTime endDate)
        {
            using (var context = new TALLARIOEntities())
            {
                context.Database.CommandTimeout = 1800;
                var list = GetItemsPerSale(startDate, endDate, context).ToList();

                // The grand totals add firearm and non-firearm sales and cost across all rows.
                // totalTransactionCount is the number of rows returned.
                var grandTotalSales = (list.Sum(x => x.FirearmSales) + list.Sum(x => x.NonFirearmSales));
                var grandTotalCOGS = (list.Sum(x => x.FirearmCOGS) + list.Sum(x => x.NonFirearmCOGS));
                var totalNumberOfItems = (list.Sum(x => x.QtySold));
                var totalTransactionCount = (list.Count());
                // Names are built as Last, First, matching the placeholder used below for ID 0.
                var empDic =
                    context.Employees.Where(
                        p => (p.CompanyID == CompanyId && p.StoreID == StoreId))
                        .Select(p => new { p.EmployeeID, EmpoyeeName = p.LastName + ", " + p.FirstName })
                        .ToList();

                // For each employee, every row whose EmployeeID or SalesPersonID matches gets that
                // name, so the rows are scanned once per employee.
                foreach (var employee in empDic)
                {
                    list.Where(e => e.EmployeeID == employee.EmployeeID).Foreach(s => s.EmployeeName = employee.EmpoyeeName);

                    list.Where(e => e.SalesPersonID == employee.EmployeeID).Foreach(s => s.SalesPersonName = employee.EmpoyeeName);
                };

                // ID 0 gets the placeholder name. A nonzero ID with no employee in this company
                // and store keeps whatever name the row already had.
                list.Where(e => e.SalesPersonID == 0).Foreach(s => s.SalesPersonName = "User, Undefined");

                list.Where(e => e.EmployeeID == 0).Foreach(s => s.EmployeeName = "User, Undefined");

                // Every row carries the same grand totals, for share columns.
                foreach (var item in list)
                {
                    item.GrandTotalSales = grandTotalSales;
                    item.GrandTotalCOGS = grandTotalCOGS;
                    item.TotalNumberOfItems = totalNumberOfItems;
                    item.TotalTransactionCount = totalTransactionCount;
                }

                // Sorted by employee name. The list is already in memory, so the sort needs no
                // open context.
                return list.OrderBy(x => x.EmployeeName);
            }
        }

        #region Exceptions report

        /// <summary>
        /// The store's active exceptions, with the customer names kept on the exception, the
        /// employee who raised it and the manager who approved it.
        /// </summary>
        public IEnumerable<ExceptionsReportModel> GetExceptionsReportData()
        {
            using (var context = new TALLARIOEntities())
            {
                // Customer names come from the exception row itself, not from a customer record.
                // Manager and employee names are joined as First Last.
                return context.Exceptions
                    .Where(exception => exception.CompanyID == CompanyId && exception.StoreID == StoreId && exception.Active)
                    .Select(exception => new ExceptionsReportModel
                    {
                        UpdateDateTime = exception.UpdateDateTime,
                        ExceptionType = exception.ExceptionType,
                        Register = exception.UpdateMachineName,
                        TransactionID = exception.TransactionID,
                        CustomerLastName = exception.LastName,
                        CustomerFirstName = exception.FirstName,
                        CustomerAliasId = exception.AliasID,
                        ManagerName = exception.Manager.FirstName + " " + exception.Manager.LastName,
                        EmployeeName = exception.Employee.FirstName + " " + exception.Employee.LastName
                    })
                    .ToList();
            }
        }

        #endregion

        #region Value on hand and out of stock reports

        /// <summary>
        /// An end date of today or later reads the current stock through the getProductValueOnHand
        /// procedure; an earlier one reads the product rollups covering that day. The drop-down
        /// date string is the label of the chosen date and does not change the rows.
        /// </summary>
        public IEnumerable<ValueOnHandReportModel> GetValueOnHandReportData(DateTime endDate, string dropDownDateString)
        {
            using (var context = new TALLARIOEntities())
            {
                context.Database.CommandTimeout = 1800;

                // An end date of today or later uses the procedure's current figures. A null
                // ValueOnHand or MarketValueOnHand becomes 0.
                if (endDate.Date >= DateTime.Today)
                {
                    return context.getProductValueOnHand(CompanyId, StoreId)
                        .Select(row => new ValueOnHandReportModel
                        {
                            ProductID = row.ProductID,
                            ProductDescription = row.ProductDescription,
                            ManufacturerReference = row.ManufacturerReference,
                            Price = row.Price,
                            AverageCost = row.AverageCost,
                            LastCost = row.LastCost,
                            QtyOnOrder = row.QtyOnOrder,
                            PhysicalQoH = row.PhysicalQoH,
                            ProductUPC = row.ProductUPC,
                            Class = row.Class,
                            Department = row.Department,
                            Manufacturer = row.Manufacturer,
                            StoreID = row.StoreID,
                            ValueOnHand = row.ValueOnHand ?? 0,
                            MarketValueOnHand = row.MarketValueOnHand ?? 0
                        })
                        .ToList();
                }

                // The rollup span counts both ends, so a rollup beginning or ending on the day is
                // included. Value on hand is average cost times quantity: 4 units at 12.50 give
                // 50.00. Market value uses the product's current price. QtyOnOrder is left unset
                // on these rows, and the filter is on StoreID only.
                var day = endDate.Date;
                return context.RollupProductDailies
                    .Where(rollup => rollup.StoreID == StoreId && rollup.BeginDate <= day && rollup.EndDate >= day)
                    .Select(rollup => new ValueOnHandReportModel
                    {
                        ProductID = rollup.ProductID,
                        ProductDescription = rollup.Product.ProductDescription,
                        ManufacturerReference = rollup.Product.ManufacturerReference,
                        Price = rollup.Product.Price,
                        AverageCost = rollup.AvgCost,
                        LastCost = rollup.LastCost,
                        PhysicalQoH = rollup.PhysicalQoH,
                        ProductUPC = rollup.Product.ProductUPC,
                        Class = rollup.Product.ItemAttribute.Name,
                        Department = rollup.Product.DepartmentAttribute.Name,
                        Manufacturer = rollup.Product.ManufacturerAttribute.Name,
                        StoreID = rollup.StoreID,
                        ValueOnHand = rollup.AvgCost * rollup.PhysicalQoH,
                        MarketValueOnHand = rollup.Product.Price * rollup.PhysicalQoH
                    })
                    .ToList();
            }
        }

        /// <summary>
        /// The rows of the getOutOfStockInRange procedure for this company and store.
        /// </summary>
        public IEnumerable<OutOfStockReportUIModel> GetOutOfStockReportData(DateTime startDate, DateTime endDate)
        {
            using (var context = new TALLARIOEntities())
            {
                context.Database.CommandTimeout = 1800;
                // The procedure does the out-of-stock and lost sales calculations; its columns are
                // copied one to one.
                return context.getOutOfStockInRange(CompanyId, StoreId, startDate, endDate)
                    .Select(row => new OutOfStockReportUIModel
                    {
                        StoreID = row.StoreID,
                        ProductID = row.ProductID,
                        ProductDescription = row.ProductDescription,
                        ProductUPC = row.ProductUPC,
                        ManufacturerReference = row.ManufacturerReference,
                        Manufacturer = row.Manufacturer,
                        Department = row.Department,
                        Class = row.Class,
                        OutOfStockDate = row.OutOfStockDate,
                        RestockDate = row.RestockDate,
                        DaysOutOfStock = row.DaysOutOfStock,
                        Avg8WeeksSaleUnits = row.Avg8WeeksSaleUnits,
                        AverageCost = row.AverageCost,
                        RetailPrice = row.RetailPrice,
                        CalcDailySaleUnits = row.CalcDailySaleUnits,
                        CalcLostSalesUnits = row.CalcLostSalesUnits,
                        CalcDailyLostSalesDollar = row.CalcDailyLostSalesDollar,
                        CalcDailyLostProfitDollar = row.CalcDailyLostProfitDollar,
                        QtyOnOrder = row.QtyOnOrder,
                        PhysicalQoH = row.PhysicalQoH
                    })
                    .ToList();
            }
        }

        #endregion

        #region Item sold report

        /// <summary>
        /// Sums the product sales and returns of completed transactions in [startDate, endDate) per
        /// product, as GetProductTotalsSummed does, and adds the product's current figures, its
        /// month- and year-to-date quantities up to endDate and the prior year's quantity for the
        /// same part of the month.
        /// </summary>
        public IEnumerable<ItemSoldReportUIModel> GetItemSoldReportData(DateTime startDate, DateTime endDate)
        {
            // Read before the context opens and keyed by product, so each row can look up its
            // month-to-date, year-to-date and prior-year quantities.
            var toDate = GetProductYtdMtdTtmSummed(endDate).ToDictionary(x => x.ProductID.Value);

            using (var context = new TALLARIOEntities())
            {
                context.Database.CommandTimeout = 1800;

                // One summed row per product for the report range.
                var totals = GetProductTotalsSummed(startDate, endDate, context).ToList();

                // The prior-year window runs from the start of endDate's month, a year back, to
                // endDate a year back, end excluded. With endDate at midnight on the 15th it
                // covers the 1st through the 14th. QtySold counts rows with a non-negative price
                // minus rows with a negative one, so 5 sales and 2 returns give 3. Firearm rows,
                // which have no ProductID, are dropped.
                var priorYearMonthToDate = GetProductTotals(DateUtilities.StartOfMonth(endDate).AddYears(-1), endDate.AddYears(-1), context)
                    .Where(t => t.ProductID != null)
                    .GroupBy(t => t.ProductID)
                    .Select(g => new { ProductID = g.Key.Value, QtySold = g.Count(p => p.Price >= 0) - g.Count(p => p.Price < 0) })
                    .ToList()
                    .ToDictionary(x => x.ProductID, x => x.QtySold);

                // Loads all products of the company and store, active or not, keyed by ID.
                // LastReceivedDate is the latest active received item across the product's
                // purchase order details.
                var products = context.Products
                    .Where(p => p.CompanyID == CompanyId && p.StoreID == StoreId)
                    .Select(p => new
                    {
                        p.ProductID,
                        p.ProductUPC,
                        p.ProductDescription,
                        p.ManufacturerReference,
                        Department = p.DepartmentAttribute.Name,
                        Manufacturer = p.ManufacturerAttribute.Name,
                        Item = p.ItemAttribute.Name,
                        p.AverageCost,
                        p.LastCost,
                        p.Price,
                        p.PhysicalQoH,
                        p.QtyCommitted,
                        p.MinLevel,
                        p.MaxLevel,
                        p.AutoOrder,
                        p.QtyOnOrder,
                        p.QtyOnOrderExcluded,
                        LastReceivedDate = p.PurchaseOrderDetails.SelectMany(pod => pod.ReceivedItems).Where(ri => ri.Active).Max(ri => ri.ReceivedDate)
                    })
                    .ToList()
                    .ToDictionary(p => p.ProductID);

                // Only products found in the dictionary get a row. A product missing from the
                // to-date or prior-year lookups gets 0 for those quantities, because TryGetValue
                // leaves sold null and the int 0.
                return totals
                    .Where(t => products.ContainsKey(t.ProductID.Value))
                    .Select(t =>
                    {
                        var product = products[t.ProductID.Value];
                        ProductYtdMtdTtmModel sold;
                        toDate.TryGetValue(product.ProductID, out sold);
                        int priorYearMonthQty;
                        priorYearMonthToDate.TryGetValue(product.ProductID, out priorYearMonthQty);

                        return new ItemSoldReportUIModel
                        {
                            ReportStartDate = startDate,
                            ReportEndDate = endDate,
                            StoreID = StoreId,
                            ProductID = product.ProductID,
                            ItemDescription = product.ProductDescription,
                            Department = product.Department,
                            Manufacturer = product.Manufacturer,
                            MfrNo = product.ManufacturerReference,
                            ItemAttribute = product.Item,
                            UPC = product.ProductUPC,
                            QtySold = t.QtySold,
                            TotalSales = t.Sales,
                            TotalRegularPrice = t.RegularPrice,
                            COGS = t.COGS,
                            SalesforAvgSalesCalc = t.SalesforAvgCalc,
                            QtyforAvgSalesCalc = t.QtyforAvgCalc,
                            AvgCost = product.AverageCost,
                            LastCost = product.LastCost,
                            RetailPrice = product.Price,
                            QoH = product.PhysicalQoH,
                            QtyCommitted = product.QtyCommitted,
                            MinQty = product.MinLevel,
                            MaxQty = product.MaxLevel,
                            AutoReplenishment = product.AutoOrder,
                            OnOrder = product.QtyOnOrder,
                            QtyOnOrderExcluded = product.QtyOnOrderExcluded,
                            MtDQty = sold?.MtdQtySold ?? 0,
                            YtDQty = sold?.YtdQtySold ?? 0,
                            PYQty = sold?.PyQtySold ?? 0,
                            PYMtDQty = priorYearMonthQty,
                            LastReceivedDate = product.LastReceivedDate
                        };
                    })
                    .ToList();
            }
        }

        #endregion

        #region Manufacturer reports

        /// <summary>
        /// Groups the items sold in the last numberOfDays days, today included, by manufacturer:
        /// the quantity and value on hand of the products sold, their quantity, sales and cost, and
        /// the item rows themselves. Every row carries the value on hand and sales of all rows.
        /// </summary>
        public List<TModelType> GetManufacturerSalesReport<TModelType>(int numberOfDays) where TModelType : ManufacturerSalesReportModel, new()
        {
            // The range runs from the start of the day numberOfDays - 1 days back to the start of
            // tomorrow, end excluded, so 7 covers today and the six days before it.
            var itemsSold = GetItemSoldReportData(DateTime.Today.AddDays(1 - numberOfDays), DateTime.Today.AddDays(1));

            // Only manufacturers with at least one item sold appear. QoH is summed as long, and
            // VoH adds each item's QoH times AvgCost. The item rows are kept on the manufacturer
            // row.
            var rows = itemsSold
                .GroupBy(item => item.Manufacturer)
                .Select(items => new TModelType
                {
                    NumberOfDays = numberOfDays,
                    Manufacturer = items.Key,
                    QoH = items.Sum(item => (long)item.QoH),
                    VoH = items.Sum(item => item.QoH * item.AvgCost),
                    QtySold = items.Sum(item => item.QtySold),
                    Sales = items.Sum(item => item.TotalSales),
                    COGS = items.Sum(item => item.COGS),
                    ItemSoldReportForTurnNew = items.ToList()
                })
                .OrderBy(row => row.Manufacturer)
                .ToList();

            // Totals are set after the list is complete, because they span every row.
            SetManufacturerTotals(rows);
            return rows;
        }

        /// <summary>
        /// One row per manufacturer of the store's active products with stock on hand: their
        /// quantity and value on hand (average cost times quantity), and the quantity, sales and
        /// cost of the manufacturer's items sold in the last numberOfDays days, today included.
        /// </summary>
        public List<ManufacturerInStoreSalesReportModel> GetManufacturerInStoreReport(int numberOfDays)
        {
            // The lookup groups the sold items by manufacturer. A lookup for a manufacturer with
            // no sales gives an empty sequence, so that row gets zero sales.
            var itemsSold = GetItemSoldReportData(DateTime.Today.AddDays(1 - numberOfDays), DateTime.Today.AddDays(1))
                .ToLookup(item => item.Manufacturer);

            using (var context = new TALLARIOEntities())
            {
                // Stock is grouped in the database over active products with stock on hand, so
                // manufacturers with sales but nothing on hand get no row. Quantities are summed
                // as long.
                var rows = context.Products
                    .Where(p => p.CompanyID == CompanyId && p.StoreID == StoreId && p.Active && p.PhysicalQoH > 0)
                    .GroupBy(p => p.ManufacturerAttribute.Name)
                    .Select(g => new
                    {
                        Manufacturer = g.Key,
                        QoH = g.Sum(p => (long)p.PhysicalQoH),
                        VoH = g.Sum(p => p.AverageCost * p.PhysicalQoH)
                    })
                    .ToList()
                    .Select(stock =>
                    {
                        var items = itemsSold[stock.Manufacturer].ToList();
                        return new ManufacturerInStoreSalesReportModel
                        {
                            NumberOfDays = numberOfDays,
                            Manufacturer = stock.Manufacturer,
                            QoH = stock.QoH,
                            VoH = stock.VoH,
                            QtySold = items.Sum(item => item.QtySold),
                            Sales = items.Sum(item => item.TotalSales),
                            COGS = items.Sum(item => item.COGS),
                            ItemSoldReportForTurnNew = items
                        };
                    })
                    .OrderBy(row => row.Manufacturer)
                    .ToList();

                SetManufacturerTotals(rows);
                return rows;
            }
        }

        /// <summary>
        /// Sets the value on hand and sales of all rows on every row, for its share columns.
        /// </summary>
        private static void SetManufacturerTotals<TModelType>(List<TModelType> rows) where TModelType : ManufacturerSalesReportModel
        {
            // A null VoH counts as 0. With rows of 100.00 and 300.00 VoH, both get TotalVoH
            // 400.00, so the first row's share is 25%.
            var totalVoH = rows.Sum(row => row.VoH ?? 0);
            var totalSales = rows.Sum(row => row.Sales);
            foreach (var row in rows)
            {
                row.TotalVoH = totalVoH;
                row.TotalSales = totalSales;
            }
        }

        #endregion

        #region Customer sales report

        /// <summary>
        /// Sums the product sales, product returns (negative) and firearm sales of completed
        /// transactions in [startDate, endDate) per customer, largest sales first.
        /// </summary>
        public IEnumerable<CustomerSalesModel> GetCustomerSalesData(DateTime startDate, DateTime endDate)
        {
            using (var context = new TALLARIOEntities())
            {
                context.Database.CommandTimeout = 1800;

                // Each kept detail yields its transaction, customer and signed amounts, picked in
                // the order purchase, return, firearm. Grouping per customer runs in the database.
                // TransactionCount counts distinct transactions, so a transaction with three lines
                // counts once.
                var sales = GetCompletedTransactionDetails(startDate, endDate, context)
                    .Where(detail => (detail.ProductPurchaseID != null && detail.ProductPurchase.Active)
                        || (detail.ProductReturnID != null && detail.ProductReturn.Active)
                        || (detail.OutboundFirearmID != null && detail.OutboundFirearm.Active && detail.OutboundFirearm.Voided != true))
                    .Select(detail => new
                    {
                        detail.TransactionID,
                        detail.Transaction.CustomerID,
                        Sales = detail.ProductPurchaseID != null ? detail.ProductPurchase.PriceCharged
                            : detail.ProductReturnID != null ? -detail.ProductReturn.ReturnAmount : detail.OutboundFirearm.Price,
                        Cost = detail.ProductPurchaseID != null ? detail.ProductPurchase.COGSAmount
                            : detail.ProductReturnID != null ? -detail.ProductReturn.COGSAmount : detail.OutboundFirearm.COGSAmount
                    })
                    .GroupBy(x => x.CustomerID)
                    .Select(g => new
                    {
                        CustomerID = g.Key,
                        TransactionCount = g.Select(x => x.TransactionID).Distinct().Count(),
                        TotalSales = g.Sum(x => x.Sales),
                        COGS = g.Sum(x => x.Cost)
                    });

                // The inner join drops totals whose CustomerID has no customer row. Results come
                // largest total sales first.
                return (from total in sales
                        join customer in context.Customers on total.CustomerID equals customer.CustomerID
                        orderby total.TotalSales descending
                        select new CustomerSalesModel
                        {
                            // CustomerID comes from the grouped totals; the names come from the
                            // joined customer row.
                            CustomerID = total.CustomerID,
                            LastName = customer.LastName,
                            FirstName = customer.FirstName,
                            TransactionCount = total.TransactionCount,
                            TotalSales = total.TotalSales,
                            COGS = total.COGS
                        })
                    .ToList();
            }
        }

        #endregion

        #region 80/20 sales report

        /// <summary>
        /// Lists the store's active products (only those in every given attribute product set)
        /// with their sales in [startDate, endDate), summed as QueryProductSalesForDateRange8020
        /// does; products with no sales only when includeZeroSaleItems. Shares and ranks are taken
        /// over the listed rows, ranks counting from 0 as Get8020ReportDetails does. Ranked by the
        /// rankBy figure, a row is "Top Percentage" while the rows above it make up less than
        /// topPercentage percent of that figure's total, so the row crossing the line is counted
        /// in; the rest are "Bottom Percentage". Rows come back in that order.
        /// </summary>
        public IEnumerable<SalesReport8020Model> GetSales8020ReportData(DateTime startDate, DateTime endDate, decimal topPercentage, bool includeZeroSaleItems, SalesReport8020RankByEnum rankBy, List<IEnumerable<long>> attributeProductIDs)
        {
            // Totals for all vendors over the range, keyed by product.
            var totals = QueryProductSalesForDateRange8020(null, false, includeZeroSaleItems, false, false, false, startDate, endDate)
                .ToDictionary(t => t.ProductID.Value);

            // Products under negative departments are included.
            IEnumerable<ProductJoinModel> products = Proxy.GetProductJoins(new ProductLookUpModel { insertNegativeDepartment = true });
            // Each attribute set narrows the list to the products it contains, so the sets
            // intersect: {1,2,3} and {2,3,4} leave products 2 and 3. A null list or a null set
            // applies no filter.
            foreach (var productIDs in (attributeProductIDs ?? new List<IEnumerable<long>>()).Where(ids => ids != null))
            {
                var attributeProducts = new HashSet<long>(productIDs);
                // ToList fixes the result of each step before the next set is applied.
                products = products.Where(p => attributeProducts.Contains(p.ProductID)).ToList();
            }

            // A product with no sales in the range gets zero quantity, sales and cost, and starts
            // in Bottom Percentage. Such rows are kept only when includeZeroSaleItems is set.
            var rows = products
                .Select(p =>
                {
                    ProductTotalsDTO sales;
                    totals.TryGetValue(p.ProductID, out sales);
                    return new SalesReport8020Model
                    {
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
                        QuantitySold = sales?.QtySold ?? 0,
                        Sales = sales?.Sales ?? 0,
                        COGS = sales?.COGS ?? 0,
                        PercentageCategory = "Bottom Percentage"
                    };
                })
                .Where(row => includeZeroSaleItems || row.QuantitySold != 0 || row.Sales != 0)
                .ToList();

            // Grand totals are taken over the listed rows only, after the zero-sale filter. Gross
            // profit dollars come from FieldCalculations.GrossProfitDollars.
            decimal grandTotalSales = rows.Sum(row => row.Sales);
            decimal grandTotalCOGS = rows.Sum(row => row.COGS);
            decimal grandTotalQtySold = rows.Sum(row => row.QuantitySold);
            decimal grandTotalGPDollars = FieldCalculations.GrossProfitDollars(grandTotalSales, grandTotalCOGS);

            foreach (var row in rows)
            {
                row.GrandTotalSales = grandTotalSales;
                row.GrandTotalCOGS = grandTotalCOGS;
                row.GrandTotalQtySold = grandTotalQtySold;
                // Shares are fractions, not percents: sales of 25.00 in 100.00 give 0.25. A zero
                // total gives a 0 share instead of a division by zero.
                row.PercentOfSales = grandTotalSales == 0 ? 0 : row.Sales / grandTotalSales;
                row.PercentOfQuantitySold = grandTotalQtySold == 0 ? 0 : row.QuantitySold / grandTotalQtySold;
                row.PercentOfGPDollars = grandTotalGPDollars == 0 ? 0 : row.GPDollars / grandTotalGPDollars;
            }

            // Ranks are 0 for the largest figure, with ties broken by item description. counter is
            // reset before each ranking.
            var counter = 0;
            rows.OrderByDescending(x => x.QuantitySold).ThenBy(x => x.ItemDescription).ToList().ForEach(x => x.QuantitySoldRank = counter++);
            counter = 0;
            rows.OrderByDescending(x => x.GPDollars).ThenBy(x => x.ItemDescription).ToList().ForEach(x => x.GPDollarsRank = counter++);
            counter = 0;
            rows.OrderByDescending(x => x.Sales).ThenBy(x => x.ItemDescription).ToList().ForEach(x => x.SalesRank = counter++);

            // The figure used for the top and bottom split. Any rankBy other than Profit and
            // QtySold ranks by sales.
            Func<SalesReport8020Model, decimal> rankFigure;
            switch (rankBy)
            {
                case SalesReport8020RankByEnum.Profit:
                    rankFigure = row => row.GPDollars;
                    break;
                case SalesReport8020RankByEnum.QtySold:
                    rankFigure = row => row.QuantitySold;
                    break;
                default:
                    rankFigure = row => row.Sales;
                    break;
            }

            var ranked = rows.OrderByDescending(rankFigure).ThenBy(x => x.ItemDescription).ToList();
            // topPercentage is a percent: 80 with a total of 100.00 gives a line of 80.00.
            var topLine = ranked.Sum(rankFigure) * topPercentage / 100;
            decimal running = 0;
            // With figures 50, 30, 15 and 5 and a line of 80, the first two rows are Top (running
            // 0, then 50) and the third is not (running 80). With 50, 25, 15 and 10 the third row
            // is Top as well, since 75 is still short of 80. A row whose figure is 0 or negative
            // never becomes Top.
            foreach (var row in ranked)
            {
                if (running < topLine && rankFigure(row) > 0)
                {
                    row.PercentageCategory = "Top Percentage";
                }
                running += rankFigure(row);
            }

            // Rows are returned in ranked order, not in product order.
            return ranked;
        }

        #endregion

        #region Product and transaction totals

        /// <summary>
        /// Active transaction details on completed transactions of this company and store within
        /// the range; the start is included and the end excluded.
        /// </summary>
        private static IQueryable<TransactionDetail> GetCompletedTransactionDetails(DateTime startDate, DateTime endDate, TALLARIOEntities db)
        {
            // Uses the company-and-store filter instead of instance properties, and applies no
            // register filter. Otherwise it has the same shape as GetRegisterTransactionDetails.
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
            // Returned unexecuted, so callers can filter and group it in the database. For a
            // return, RegularPrice is the negated return amount, the same as its price.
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
            // Each line fills either the firearm or the non-firearm columns and leaves the other
            // at 0, so their sum is the line amount. ProductID is 0 on firearm lines, and
            // RegularPrice is 0 on return lines. The list is materialized here.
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
            // A null or empty vendor list means every vendor.
            var allVendors = vendorIDs == null || vendorIDs.Count == 0;
            // A null entry in the list asks for products that have no vendor row at all.
            var includeNoVendor = !allVendors && vendorIDs.Contains(null);
            // The non-null IDs are narrowed to int for comparison with VendorID.
            var vendors = allVendors ? new List<int>() : vendorIDs.Where(id => id.HasValue).Select(id => (int)id.Value).ToList();

            // Opens its own context rather than sharing a caller's.
            using (var db = new TALLARIOEntities())
            {
                db.Database.CommandTimeout = 1800;

                // A null start becomes an early fixed date and a null end becomes
                // DateTime.MaxValue, so that side is unbounded. The ProductID test drops firearm
                // rows. For sales of 20.00 and 20.00 and one return of -20.00, QtySold is 1, Sales
                // 20.00, QtyforAvgCalc 2 and SalesforAvgCalc 40.00, so the average leaves returns
                // out.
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
            // GrandTotalSales is read from each row, so it must already be set. Rows whose grand
            // total is 0 or less stay Bottom Percentage.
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

            // The first sorted row has the highest sales, with ties settled by description.
            return ranked.FirstOrDefault();
        }

        #endregion
    }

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
        /// <summary>
        /// Holds the product's AutoOrder value as stored.
        /// </summary>
        public string AutoReplenishment { get; set; }
        public int CommittedQuantity { get; set; }
        public int OnOrder { get; set; }
        public int ExcludedOnOrder { get; set; }
        public int CurrentQuantityOnHand { get; set; }
        /// <summary>
        /// Taken from the product's LastSoldDateTime.
        /// </summary>
        public DateTime? LastSoldDate { get; set; }
        /// <summary>
        /// The latest ReceivedDate among the active received items of the product's purchase order
        /// details.
        /// </summary>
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
            // Copied to a local so the query captures a plain bool.
            var insertNegativeDepartment = lookUp.insertNegativeDepartment;

            using (var db = new TALLARIOEntities())
            {
                // AsExpandable lets LinqKit combine the company-store and active filters. Products
                // with a negative DepartmentID are kept only when the flag is set. ToList runs
                // before the context closes.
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
