/*
 * Builds reusable LINQ expression predicates over Product, for queries that need expression trees
 * rather than compiled delegates. Simple flag and reserved-ID checks come first. Relationship
 * checks walk navigation collections and reuse other filter classes' expressions through
 * AsQueryable, so those expressions stay inside the tree. The Can properties at the end combine
 * many of these checks into eligibility rules by chaining them onto an always-true seed. Every
 * member is static and each getter builds a fresh expression, so the only shared state is the two
 * reserved-ID fields.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using LinqKit;

namespace TALLARIO.DataLayer.QueryFilters
{
    public class ProductFilters : BaseFilters<Product>
    {
        /// <summary>
        /// The reserved-product enum values are cast to int so that IsGiftCard and IsDeposit can
        /// compare them with ReservedProductID.
        /// </summary>
        public static int GiftCardReservedID = (int)Product.EnumReservedProduct.GiftCard;

        public static int DepsoitReservedID = (int)Product.EnumReservedProduct.Deposit;

        public static Expression<Func<Product, Boolean>> IsFirearm
        {
            get
            {
                return prod => prod.IsFirearm;
            }
        }

        public static Expression<Func<Product, Boolean>> HasQuantityOnHand
        {
            get
            {
                // Any nonzero count matches, so a negative physical quantity also counts as having
                // quantity on hand.
                return prod => prod.PhysicalQoH != 0;
            }
        }

        public static Expression<Func<Product, Boolean>> IsGiftCard
        {
            get
            {
                return prod => prod.ReservedProductID == GiftCardReservedID;
            }
        }

        public static Expression<Func<Product, Boolean>> IsDeposit
        {
            get
            {
                return prod => prod.ReservedProductID == DepsoitReservedID;
            }
        }

        public static Expression<Func<Product, Boolean>> IsMembership
        {
            get
            {
                // AsQueryable makes Any resolve to the Queryable overload. That overload accepts
                // the shared IsActive expression as a tree instead of needing a compiled delegate,
                // and the same pattern recurs in the collection checks below.
                return prod => prod.Memberships.AsQueryable().Any(BaseFilters<Membership>.IsActive);
            }
        }

        public static Expression<Func<Product, Boolean>> IsKit
        {
            get
            {
                return prod => prod.IsProductKit;
            }
        }

        public static Expression<Func<Product, Boolean>> IsInKit
        {
            get
            {
                return prod => prod.ProductKitItems.AsQueryable().Any(BaseFilters<ProductKitItem>.IsActive);
            }
        }

        public static Expression<Func<Product, Boolean>> IsOnKit
        {
            get
            {
                // Starting from a false seed and OR-ing in IsKit and then IsInKit matches a
                // product that is a kit itself or is listed as an active kit item.
                return PredicateBuilder.Or(PredicateBuilder.False<Product>().Or(IsKit), IsInKit);
            }
        }

        public static Expression<Func<Product, Boolean>> IsCase
        {
            get
            {
                return prod => prod.IsCase;
            }
        }

        public static Expression<Func<Product, Boolean>> IsInCase
        {
            get
            {
                return prod => true;
            }
        }

        public static Expression<Func<Product, Boolean>> IsOnAutoOrder
        {
            get
            {
                // Only the exact codes Y and A match, so null or any other value is treated as not
                // on auto order.
                return prod => prod.AutoOrder == "Y" || prod.AutoOrder == "A";
            }
        }

        public static Expression<Func<Product, Boolean>> NotOnAutoOrder
        {
            get
            {
                // This negates IsOnAutoOrder against an always-true seed rather than restating the
                // codes, so the two filters cannot drift apart.
                return PredicateBuilder.True<Product>().AndNot(IsOnAutoOrder);
            }
        }

        public static Expression<Func<Product, bool>> IsWeb
        {
            get
            {
                return prod => prod.IsWeb;
            }
        }

        public static Expression<Func<Product, bool>> HasTaxTypeID(int taxTypeID)
        {
            // The lambda captures taxTypeID, and a product with no ProductTaxes rows never
            // matches.
            return prod => prod.ProductTaxes.AsQueryable().Any(productTax => productTax.TaxTypeID == taxTypeID);
        }

        public static Expression<Func<Product, bool>> HasInactiveTaxTypeID(int taxTypeID)
        {
            return prod => prod.ProductTaxes.AsQueryable().Any(ProductTaxFilters.InactiveTaxTypeByID(taxTypeID));
        }

        public static Expression<Func<Product, bool>> DoesNotHaveTaxTypeID(int taxTypeID)
        {
            // All over an empty ProductTaxes collection is true, so a product with no tax rows
            // passes. When rows exist, none of them may carry taxTypeID.
            return prod => prod.ProductTaxes.AsQueryable().All(productTax => productTax.TaxTypeID != taxTypeID);
        }

        public static Expression<Func<Product, bool>> HasPriceTypeID(int priceTypeID)
        {
            return prod => prod.ProductPrices.AsQueryable().Any(productPrice => productPrice.PriceTypeID == priceTypeID);
        }

        public static Expression<Func<Product, bool>> HasInactivePriceTypeID(int priceTypeID)
        {
            return prod => prod.ProductPrices.AsQueryable().Any(ProductPriceFilters.InactivePriceTypeByID(priceTypeID));
        }

        public static Expression<Func<Product, bool>> DoesNotHavePriceTypeID(int priceTypeID)
        {
            // As with DoesNotHaveTaxTypeID, a product with no price rows at all satisfies this
            // filter.
            return prod => prod.ProductPrices.AsQueryable().All(productPrice => productPrice.PriceTypeID != priceTypeID);
        }

        public static Expression<Func<Product, Boolean>> IsOnOpenLayaway
        {
            get
            {
                // Active layaway detail rows are projected to their parent Layaway, and the
                // product matches if any such parent is open. An inactive detail line is ignored
                // even when its layaway is open.
                return prod => prod.LayawayDetails.AsQueryable().Where(BaseFilters<LayawayDetail>.IsActive).Select(entity => entity.Layaway).AsQueryable().Any(LayawayFilters.IsOpen);
            }
        }

        public static Expression<Func<Product, Boolean>> IsOnOpenSpecialOrder
        {
            get
            {
                return prod => prod.SpecialOrderDetails.AsQueryable().Where(SpecialOrderDetailFilters.IsActive).Select(entity => entity.SpecialOrder).AsQueryable().Any(SpecialOrderFilters.IsOpen);
            }
        }

        public static Expression<Func<Product, Boolean>> IsOnOpenWorkOrder
        {
            get
            {
                return prod => prod.WorkOrderDetails.AsQueryable().Where(WorkOrderDetailFilters.IsActive).Select(entity => entity.WorkOrder).AsQueryable().Any(WorkOrderFilters.IsOpen);
            }
        }

        public static Expression<Func<Product, Boolean>> IsOnOpenPurchaseOrder
        {
            get
            {
                return prod => prod.PurchaseOrderDetails.AsQueryable().Where(PurchaseOrderDetailFilters.IsActive).Select(entity => entity.PurchaseOrder).AsQueryable().Any(PurchaseOrderFilters.IsOpen);
            }
        }

        public static Expression<Func<Product, Boolean>> IsOnOpenSalesOrder
        {
            get
            {
                return prod => prod.SalesOrderDetails.AsQueryable().Where(SalesOrderDetailFilters.IsActive).Select(entity => entity.SalesOrder).AsQueryable().Any(SalesOrderFilters.IsOpen);
            }
        }

        public static Expression<Func<Product, Boolean>> IsOnOpenInventoryGroup
        {
            get
            {
                // Unlike the order checks above, these group links are not filtered by an active
                // flag, so only whether the linked InventoryGroup is open decides the match.
                return prod => prod.InventoryGroupProducts.AsQueryable().Select(entity => entity.InventoryGroup).AsQueryable().Any(InventoryGroupFilters.IsOpen);
            }
        }

        public static Expression<Func<Product, Boolean>> IsOnSuspendedTransaction
        {
            get
            {
                // SelectMany flattens the transaction details of all the product's purchases into
                // one sequence before the active filter, so a match can come through any purchase
                // record.
                return prod => prod.ProductPurchases.SelectMany(entity => entity.TransactionDetails).AsQueryable().Where(TransactionDetailFilters.IsActive).Select(entity => entity.Transaction).AsQueryable().Any(TransactionFilters.IsSuspended);
            }
        }

        public static Expression<Func<Product, Boolean>> IsOnProductHold
        {
            get
            {
                return prod => prod.ProductHolds.AsQueryable().Any(ProductHoldFilters.IsActive);
            }
        }

        public static Expression<Func<Product, Boolean>> IsActiveSerialUPC
        {
            get
            {
                return prod => prod.SerialUPCs.AsQueryable().Any(BaseFilters<SerialUPC>.IsActive);
            }
        }

        public static Expression<Func<Product, Boolean>> IsOnOpenSerialTrack
        {
            get
            {
                return prod => prod.SerialTracks.AsQueryable().Any(SerialTrackFilters.IsOpen);
            }
        }

        public static Expression<Func<Product, bool>> HasProductAttributeDescriptor(int attributeID, int descriptorID)
        {
            // Both IDs are passed through to ProductAttributeDescriptorFilters, whose expression
            // decides the match for each descriptor row.
            return prod => prod.ProductAttributeDescriptors.AsQueryable().Any(ProductAttributeDescriptorFilters.HasAttributeDescriptor(attributeID, descriptorID));
        }

        public static Expression<Func<Product, bool>> DoesNotHaveProductAttributeDescriptor(int attributeID, int descriptorID)
        {
            // Because this uses All, a product with no attribute descriptor rows satisfies it.
            return prod => prod.ProductAttributeDescriptors.AsQueryable().All(ProductAttributeDescriptorFilters.DoesNotHaveAttributeDescriptor(attributeID, descriptorID));
        }

        public static Expression<Func<Product, Boolean>> CanAddTax
        {
            get
            {
                // Each blocking condition is passed to AndNot on an always-true seed. Here the
                // conditions are deposit, gift card and kit.
                return PredicateBuilder.True<Product>().AndNot(IsDeposit).AndNot(IsGiftCard).AndNot(IsKit);
            }
        }

        public static Expression<Func<Product, Boolean>> CanInactivate
        {
            get
            {
                // Inactivation is blocked by on-hand stock, reserved items, memberships and kit
                // involvement. It is also blocked by any open layaway, hold, special, sales, work
                // or purchase order, open inventory group, or suspended transaction.
                return PredicateBuilder.True<Product>().AndNot(HasQuantityOnHand).AndNot(IsDeposit).AndNot(IsGiftCard).AndNot(IsMembership).AndNot(IsOnKit).AndNot(IsOnOpenLayaway).AndNot(IsOnProductHold).AndNot(IsOnOpenSpecialOrder).AndNot(IsOnOpenSalesOrder).AndNot(IsOnOpenWorkOrder).AndNot(IsOnOpenPurchaseOrder).AndNot(IsOnOpenInventoryGroup).AndNot(IsOnSuspendedTransaction);
            }
        }

        public static Expression<Func<Product, Boolean>> CanChangeProductType
        {
            get
            {
                return PredicateBuilder.True<Product>().AndNot(IsDeposit).AndNot(IsGiftCard).AndNot(IsMembership).AndNot(IsOnKit).AndNot(IsOnOpenLayaway).AndNot(IsOnOpenSerialTrack).AndNot(IsOnSuspendedTransaction).AndNot(IsOnOpenSalesOrder);
            }
        }

        public static Expression<Func<Product, Boolean>> CanChangeFirearmType
        {
            get
            {
                // This reuses the whole CanChangeProductType rule and also passes
                // IsActiveSerialUPC to AndNot, so any change to that rule carries over here.
                return CanChangeProductType.AndNot(IsActiveSerialUPC);
            }
        }

        public static Expression<Func<Product, Boolean>> CanChangeStockType
        {
            get
            {
                // This shares the reserved, membership and kit conditions with
                // CanChangeProductType but replaces its open-document checks with the active
                // serial UPC check.
                return PredicateBuilder.True<Product>().AndNot(IsDeposit).AndNot(IsGiftCard).AndNot(IsMembership).AndNot(IsOnKit).AndNot(IsActiveSerialUPC);
            }
        }
    }
}
