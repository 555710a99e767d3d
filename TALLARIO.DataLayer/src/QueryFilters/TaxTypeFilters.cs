/*
 * Builds LINQ expression predicates over TaxType that test whether a tax type's rates are still
 * used by suspended transactions or by open sales orders, layaways, special orders or work orders.
 * Each predicate walks from the tax type through its rates and tax link rows to active detail
 * lines, then to their parent document. CanInactivate joins all five usage checks into one
 * expression. Because these are expression trees, they can be passed to query providers and
 * composed with LinqKit.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using LinqKit;

// ReSharper disable CheckNamespace

namespace TALLARIO.DataLayer.QueryFilters
{
    /// <summary>
    /// Adds TaxType-specific predicates to those inherited from BaseFilters, such as the IsActive
    /// filter used on detail lines.
    /// </summary>
    public class TaxTypeFilters : BaseFilters<TaxType>
    {
        public static Expression<Func<TaxType, bool>> IsOnSuspendedTransaction
        {
            get
            {
                // The path runs from rates to purchase tax rows, purchases, transaction details
                // (active only) and their transactions, and is true if any transaction is
                // suspended. AsQueryable lets the Expression-typed filters be passed to
                // Queryable.Where and Any inside the tree.
                return
                    taxtype =>
                        taxtype.TaxRates.SelectMany(entity => entity.ProductPurchaseTaxes)
                            .AsQueryable()
                            .Select(entity => entity.ProductPurchase)
                            .SelectMany(entity => entity.TransactionDetails)
                            .AsQueryable()
                            .Where(TransactionDetailFilters.IsActive)
                            .Select(entity => entity.Transaction)
                            .AsQueryable()
                            .Any(TransactionFilters.IsSuspended);
            }
        }

        public static Expression<Func<TaxType, bool>> IsOnOpenSalesOrder
        {
            get
            {
                // Only active detail lines count, so an open order whose matching line is inactive
                // does not make this true.
                return
                    taxType =>
                        taxType.TaxRates.SelectMany(entity => entity.SalesOrderDetailTaxes)
                            .AsQueryable()
                            .Select(entity => entity.SalesOrderDetail)
                            .Where(SalesOrderDetailFilters.IsActive)
                            .Select(entity => entity.SalesOrder)
                            .Any(SalesOrderFilters.IsOpen);
            }
        }

        public static Expression<Func<TaxType, bool>> IsOnOpenLayaway
        {
            get
            {
                // The detail filter comes straight from BaseFilters<LayawayDetail>.IsActive rather
                // than from a layaway-specific filter class.
                return
                    taxType =>
                        taxType.TaxRates.SelectMany(entity => entity.LayawayDetailTaxes)
                            .AsQueryable()
                            .Select(entity => entity.LayawayDetail)
                            .Where(BaseFilters<LayawayDetail>.IsActive)
                            .Select(entity => entity.Layaway)
                            .Any(LayawayFilters.IsOpen);
            }
        }

        public static Expression<Func<TaxType, bool>> IsOnOpenSpecialOrder
        {
            get
            {
                return
                    taxType =>
                        taxType.TaxRates.SelectMany(entity => entity.SpecialOrderDetailTaxes)
                            .AsQueryable()
                            .Select(entity => entity.SpecialOrderDetail)
                            .Where(SpecialOrderDetailFilters.IsActive)
                            .Select(entity => entity.SpecialOrder)
                            .Any(SpecialOrderFilters.IsOpen);
            }
        }

        public static Expression<Func<TaxType, bool>> IsOnOpenWorkOrder
        {
            get
            {
                // Work orders are tested with IsUndelivered instead of an IsOpen check like the
                // other document types.
                return
                    taxType =>
                        taxType.TaxRates.SelectMany(entity => entity.WorkOrderDetailTaxes)
                            .AsQueryable()
                            .Select(entity => entity.WorkOrderDetail)
                            .Where(WorkOrderDetailFilters.IsActive)
                            .Select(entity => entity.WorkOrder)
                            .Any(WorkOrderFilters.IsUndelivered);
            }
        }

        public static Expression<Func<TaxType, bool>> IsFirearmTax
        {
            // True when at least one FirearmTaxes entry exists; CanInactivate does not use this
            // check.
            get { return taxType => taxType.FirearmTaxes.Any(); }
        }

        public static Expression<Func<TaxType, bool>> CanInactivate
        {
            get
            {
                // Starts from PredicateBuilder.True so that each of the five usage predicates can
                // be chained on in turn with AndNot.
                return PredicateBuilder.True<TaxType>().AndNot(IsOnSuspendedTransaction)
                    .AndNot(IsOnOpenSalesOrder)
                    .AndNot(IsOnOpenLayaway)
                    .AndNot(IsOnOpenSpecialOrder)
                    .AndNot(IsOnOpenWorkOrder);
            }
        }
    }
}
