namespace AxisDataService.Implementation.ReportServices
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Axis.Shared.Common.Helpers;

    using AxisBusinessService.Model.Report;

    using AxisCommonModel.Reports;

    using AxisConstantLibrary.Enums;

    using AxisDataService.Interfaces.ReportServices;

    using TALLARIO.DataLayer;

    using UIModels.Customer;
    using UIModels.Reports;

    public partial class ReportDataService : BaseReportingDataService, IReportDataService
    {
        #region Exceptions report

        /// <summary>
        /// The store's active exceptions, with the customer names kept on the exception, the
        /// employee who raised it and the manager who approved it.
        /// </summary>
        public IEnumerable<ExceptionsReportModel> GetExceptionsReportData()
        {
            using (var context = new TALLARIOEntities())
            {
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
            var toDate = GetProductYtdMtdTtmSummed(endDate).ToDictionary(x => x.ProductID.Value);

            using (var context = new TALLARIOEntities())
            {
                context.Database.CommandTimeout = 1800;

                var totals = GetProductTotalsSummed(startDate, endDate, context).ToList();

                var priorYearMonthToDate = GetProductTotals(DateUtilities.StartOfMonth(endDate).AddYears(-1), endDate.AddYears(-1), context)
                    .Where(t => t.ProductID != null)
                    .GroupBy(t => t.ProductID)
                    .Select(g => new { ProductID = g.Key.Value, QtySold = g.Count(p => p.Price >= 0) - g.Count(p => p.Price < 0) })
                    .ToList()
                    .ToDictionary(x => x.ProductID, x => x.QtySold);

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
            var itemsSold = GetItemSoldReportData(DateTime.Today.AddDays(1 - numberOfDays), DateTime.Today.AddDays(1));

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
            var itemsSold = GetItemSoldReportData(DateTime.Today.AddDays(1 - numberOfDays), DateTime.Today.AddDays(1))
                .ToLookup(item => item.Manufacturer);

            using (var context = new TALLARIOEntities())
            {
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

                return (from total in sales
                        join customer in context.Customers on total.CustomerID equals customer.CustomerID
                        orderby total.TotalSales descending
                        select new CustomerSalesModel
                        {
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
            var totals = QueryProductSalesForDateRange8020(null, false, includeZeroSaleItems, false, false, false, startDate, endDate)
                .ToDictionary(t => t.ProductID.Value);

            IEnumerable<ProductJoinModel> products = Proxy.GetProductJoins(new ProductLookUpModel { insertNegativeDepartment = true });
            foreach (var productIDs in (attributeProductIDs ?? new List<IEnumerable<long>>()).Where(ids => ids != null))
            {
                var attributeProducts = new HashSet<long>(productIDs);
                products = products.Where(p => attributeProducts.Contains(p.ProductID)).ToList();
            }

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

            decimal grandTotalSales = rows.Sum(row => row.Sales);
            decimal grandTotalCOGS = rows.Sum(row => row.COGS);
            decimal grandTotalQtySold = rows.Sum(row => row.QuantitySold);
            decimal grandTotalGPDollars = FieldCalculations.GrossProfitDollars(grandTotalSales, grandTotalCOGS);

            foreach (var row in rows)
            {
                row.GrandTotalSales = grandTotalSales;
                row.GrandTotalCOGS = grandTotalCOGS;
                row.GrandTotalQtySold = grandTotalQtySold;
                row.PercentOfSales = grandTotalSales == 0 ? 0 : row.Sales / grandTotalSales;
                row.PercentOfQuantitySold = grandTotalQtySold == 0 ? 0 : row.QuantitySold / grandTotalQtySold;
                row.PercentOfGPDollars = grandTotalGPDollars == 0 ? 0 : row.GPDollars / grandTotalGPDollars;
            }

            var counter = 0;
            rows.OrderByDescending(x => x.QuantitySold).ThenBy(x => x.ItemDescription).ToList().ForEach(x => x.QuantitySoldRank = counter++);
            counter = 0;
            rows.OrderByDescending(x => x.GPDollars).ThenBy(x => x.ItemDescription).ToList().ForEach(x => x.GPDollarsRank = counter++);
            counter = 0;
            rows.OrderByDescending(x => x.Sales).ThenBy(x => x.ItemDescription).ToList().ForEach(x => x.SalesRank = counter++);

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
            var topLine = ranked.Sum(rankFigure) * topPercentage / 100;
            decimal running = 0;
            foreach (var row in ranked)
            {
                if (running < topLine && rankFigure(row) > 0)
                {
                    row.PercentageCategory = "Top Percentage";
                }
                running += rankFigure(row);
            }

            return ranked;
        }

        #endregion
    }
}
