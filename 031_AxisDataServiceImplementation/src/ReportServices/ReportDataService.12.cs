using System;
using System.Collections.Generic;
using System.Linq;
using AxisCommonModel.Reports;
using AxisDataService.Interfaces.ReportServices;
using TALLARIO.DataLayer;
using TALLARIO.DataLayer.QueryFilters;
using UIModels.Reports;
using LinqKit;
using LinqKit.Core;

namespace AxisDataService.Implementation.ReportServices
{
    public partial class ReportDataService : BaseReportingDataService, IReportDataService
    {
        /// <summary>
        /// Active details of active completed transactions of this company and store in the
        /// half-open range [startDate, endDate), optionally for one register.
        /// </summary>
        private IQueryable<TransactionDetail> GetRegisterTransactionDetails(TALLARIOEntities db, DateTime startDate, DateTime endDate, string registerName)
        {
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
            var details = GetRegisterTransactionDetails(db, startDate, endDate, registerName)
                .Where(td => td.Transaction.Taxable && td.Transaction.TransactionType != TransactionFilters.WebSalesOrderType);

            var purchases = details.Where(td => td.ProductPurchase != null && td.ProductPurchase.Active
                                                && td.ProductPurchase.ProductID != giftCardProductId && td.ProductPurchase.ProductID != depositProductId)
                .Select(td => td.ProductPurchase.PriceCharged).DefaultIfEmpty(0).Sum();
            var returns = details.Where(td => td.ProductReturn != null && td.ProductReturn.Active
                                              && td.ProductReturn.ProductID != giftCardProductId && td.ProductReturn.ProductID != depositProductId)
                .Select(td => td.ProductReturn.ReturnAmount).DefaultIfEmpty(0).Sum();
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
            var details = GetRegisterTransactionDetails(db, startDate, endDate, registerName)
                .Where(td => !td.Transaction.Taxable && td.Transaction.TransactionType != TransactionFilters.WebSalesOrderType);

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

            var byCategory = lines.GroupBy(l => l.TaxExemptCategoryID)
                .Select(g => new { TaxExemptCategoryID = g.Key, Amount = g.Sum(l => l.Amount) })
                .ToList();

            if (sttv != null)
            {
                var categoryIds = byCategory.Where(c => c.TaxExemptCategoryID != null).Select(c => c.TaxExemptCategoryID.Value).ToList();
                var names = db.TaxExemptCategories.Where(c => categoryIds.Contains(c.TaxExemptCategoryID))
                    .Select(c => new { c.TaxExemptCategoryID, c.Description }).ToList();
                sttv.TaxExemptCategories = byCategory.Where(c => c.TaxExemptCategoryID != null)
                    .Select(c => new TaxExemptCategoryTempVariables
                    {
                        TaxCategoryID = c.TaxExemptCategoryID.Value,
                        Amount = c.Amount,
                        TaxExemptCategoryDescription = names.Where(n => n.TaxExemptCategoryID == c.TaxExemptCategoryID).Select(n => n.Description).FirstOrDefault()
                    }).ToList();
            }

            return byCategory.Sum(c => c.Amount);
        }

        /// <summary>
        /// Fills TotalWebOrderSales (sales less returns) and WebOrderTaxCollected from completed
        /// web sales order transactions in the range.
        /// </summary>
        public SalesTaxTempVariables GetWebOrderTotals(TALLARIOEntities db, DateTime startDate, DateTime endDate, SalesTaxTempVariables sttv, string registerName = null)
        {
            var details = GetRegisterTransactionDetails(db, startDate, endDate, registerName)
                .Where(td => td.Transaction.TransactionType == TransactionFilters.WebSalesOrderType);

            var purchases = details.Where(td => td.ProductPurchase != null && td.ProductPurchase.Active).Select(td => td.ProductPurchase);
            var returns = details.Where(td => td.ProductReturn != null && td.ProductReturn.Active).Select(td => td.ProductReturn);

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
            var details = GetRegisterTransactionDetails(db, startDate, endDate, registerName);

            var lines = details.Where(td => td.ProductPurchase != null && td.ProductPurchase.Active
                                            && td.ProductPurchase.ProductID != giftCardProductId && td.ProductPurchase.ProductID != depositProductId)
                .Select(td => new { Department = td.ProductPurchase.Product.DepartmentAttribute.Name, Amount = td.ProductPurchase.PriceCharged, Qty = 1 })
                .Concat(details.Where(td => td.ProductReturn != null && td.ProductReturn.Active
                                            && td.ProductReturn.ProductID != giftCardProductId && td.ProductReturn.ProductID != depositProductId)
                    .Select(td => new { Department = td.ProductReturn.Product.DepartmentAttribute.Name, Amount = -td.ProductReturn.ReturnAmount, Qty = -1 }));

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

            return new SectionDetails { TotalCount = returns.Count(), TotalAmount = -returns.DefaultIfEmpty(decimal.Zero).Sum() };
        }

        /// <summary>
        /// Deposits taken in the range on active completed transactions of this company and store.
        /// </summary>
        public SectionDetails GetDepositPurchases(TALLARIOEntities db, DateTime startDate, DateTime endDate, string registerName = null)
        {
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
            using (var context = new TALLARIOEntities())
            {
                context.Database.CommandTimeout = 1800;
                return GetTurnInfo(context, startDate, endDate)
                    .Select(t => new InventoryTurnsReportUIModel { COGS = t.Cogs, AvgVoH = t.AvgValueOnHand })
                    .ToList();
            }
        }
    }
}
