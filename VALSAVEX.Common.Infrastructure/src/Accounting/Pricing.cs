/*
 * Prices products in two ways and picks the best discount for one sale line. Two pure functions
 * mark a cost or price up, round to two places, then walk the result to chosen penny, dime and
 * dollar digits. GetProductDiscountedPrice first resolves the product and the customer's
 * memberships. It then opens one database context and gathers up to four candidate discounts:
 * membership, sales-order override, sale event and quantity break. It returns the candidate with
 * the lowest price. The membership, sale and quantity builders all share CalcBestDiscount, which
 * compares dollar-off, percent-off and above-average-cost prices on one DiscountInfo.
 */
using FenveNor.Services.Core.Configuration;
using TALLARIO.DataLayer;
using VALSAVEX.Common.Infrastructure.Accounting.Enum;
using VALSAVEX.Common.Infrastructure.Accounting.Models;
using VALSAVEX.Common.Infrastructure.Accounting.Shipping;
using VALSAVEX.Common.Infrastructure.Interfaces.Shipping;
using RoundingOptionTypes = VALSAVEX.Common.Infrastructure.Accounting.Enum.RoundingOptionTypes;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Globalization;
using System.Linq;
using AxisConstantLibrary.Enums;
using AxisBusinessService.Interfaces.ProductServices;
using Microsoft.Practices.ServiceLocation;
using System.Data.Entity;

namespace VALSAVEX.Common.Infrastructure.Accounting
{
    /// <summary>
    /// Exported to MEF under its own type with a shared creation policy, so a container hands out
    /// one instance; every method except the virtual wrapper is static and keeps no state.
    /// </summary>
    [Export(typeof(Pricing))]
    [PartCreationPolicy(CreationPolicy.Shared)]
    public class Pricing
    {
        /// <summary>
        /// Hands the invoice's shipping total and item list to a calculator from
        /// ShippingCalculationFactory. The calculator does the distribution itself; nothing is
        /// returned here.
        /// </summary>
        public static void DistributeInvoicedShippingCosts(VendorInvoice vendorInvoice)
        {
            IShipping shippingCalculator = ShippingCalculationFactory.Create();
            // A missing invoice shipping amount is passed on as 0.
            shippingCalculator.TotalInvoiceShippingAmt = vendorInvoice.InvoiceShippingAmount ?? 0;
            shippingCalculator.InvoicedItems = vendorInvoice.InvoicedItems;
            // Both inputs must be set before this call, since the calculation reads them from the
            // calculator.
            shippingCalculator.CalculateShippingCost();
        }

        /// <summary>
        /// Marks the cost up by the gross margin category, rounds to cents, then applies the penny,
        /// dime and dollar digit targets in that order. Unlike CalculatePricingWithRounding, the
        /// result is not clamped at zero.
        /// </summary>
        public static decimal CalculateGrossMarginPricingWithRounding(RoundingOptionModel roundingOptionModel, GrossMarginCategory grossMarginCategory, decimal productCost, decimal productPrice)
        {
            // With no positive cost there is nothing to mark up, so the existing price is returned
            // untouched, without any digit rounding.
            if (productCost <= 0)
            {
                return productPrice;
            }

            // Rounding to cents first matters because the digit walk adds whole steps of 0.01, 0.1
            // or 1. An unrounded 12.475 would keep its trailing 5 through every step. Math.Round
            // on decimal rounds a midpoint to the even digit, so 2.345 becomes 2.34.
            var price = Math.Round(CalculateGrossMarginPrice(grossMarginCategory, productCost), 2);
            // The price is returned as soon as rounding is off or no target digit is set; a
            // rounding option with no targets has nothing to walk toward.
            if (roundingOptionModel.RoundingOption == RoundingOptionTypes.NoRounding || (roundingOptionModel.RoundingOption != RoundingOptionTypes.NoRounding && !roundingOptionModel.DimeRoundTo.HasValue && !roundingOptionModel.DollorRoundTo.HasValue && !roundingOptionModel.PennyRoundTo.HasValue))
            {
                return price;
            }
            // Each later step starts from the result of the one before. For example, 12.47 Up with
            // penny 9, dime 9 and dollar 4 becomes 12.49, then 12.99, then 14.99.
            if (roundingOptionModel.PennyRoundTo.HasValue)
            {
                price = FindValueAfterRounding(roundingOptionModel.RoundingOption, price, roundingOptionModel.PennyRoundTo.Value, 2, 0.01M);
            }

            if (roundingOptionModel.DimeRoundTo.HasValue)
            {
                price = FindValueAfterRounding(roundingOptionModel.RoundingOption, price, roundingOptionModel.DimeRoundTo.Value, 1, 0.1M);
            }

            if (roundingOptionModel.DollorRoundTo.HasValue)
            {
                // Position -1 reads the units digit and the step is 1, so the walk moves whole
                // dollars and leaves the cents alone.
                price = FindValueAfterRounding(roundingOptionModel.RoundingOption, price, roundingOptionModel.DollorRoundTo.Value, -1, 1);
            }
            return price;
        }

        /// <summary>
        /// adjustmentType is compared with the enum names as text. An unknown type leaves the price
        /// as it is. For Percent, the value is a fraction: 0.10 makes 20.00 into 22.00.
        /// </summary>
        public static decimal CalculatePricingWithRounding(RoundingOptionModel roundingOptionModel,
                                                                                                string adjustmentType,
                                                                                                decimal adjustmentValue,
                                                                                                decimal productPrice)
        {
            decimal price;

            if (adjustmentType == AdjustmentTypeEnum.Percent.ToString())
            {
                price = productPrice * (1 + adjustmentValue);
            }
            else if (adjustmentType == AdjustmentTypeEnum.Dollar.ToString())
            {
                // A negative dollar value lowers the price; any result below zero is turned into 0
                // at the return.
                price = productPrice + adjustmentValue;
            }
            else if (adjustmentType == AdjustmentTypeEnum.Retail.ToString())
            {
                // Retail ignores productPrice and uses the adjustment value as the new price.
                price = adjustmentValue;
            }
            else
            {
                price = productPrice;
            }
            // Cents rounding happens before the digit walk for the same reason as in the gross
            // margin method: the steps preserve any digits beyond the cents.
            price = Math.Round(price, 2);

            if (roundingOptionModel.RoundingOption == RoundingOptionTypes.NoRounding || (roundingOptionModel.RoundingOption != RoundingOptionTypes.NoRounding && 
                    !roundingOptionModel.DimeRoundTo.HasValue && !roundingOptionModel.DollorRoundTo.HasValue && !roundingOptionModel.PennyRoundTo.HasValue))
            {
                // Negative prices come back as 0 on both return paths.
                return price < 0 ? 0 : price;
            }

            // Penny, dime, then dollar, each walking from the previous result; the walk can run on
            // a negative price before the final clamp.
            if (roundingOptionModel.PennyRoundTo.HasValue)
            {
                price = FindValueAfterRounding(roundingOptionModel.RoundingOption, price, roundingOptionModel.PennyRoundTo.Value, 2, 0.01M);
            }

            if (roundingOptionModel.DimeRoundTo.HasValue)
            {
                price = FindValueAfterRounding(roundingOptionModel.RoundingOption, price, roundingOptionModel.DimeRoundTo.Value, 1, 0.1M);
            }

            if (roundingOptionModel.DollorRoundTo.HasValue)
            {
                price = FindValueAfterRounding(roundingOptionModel.RoundingOption, price, roundingOptionModel.DollorRoundTo.Value, -1, 1);
            }
            return price < 0 ? 0 : price;
        }

        /// <summary>
        /// Returns the single cheapest discount for one product line. The product is resolved
        /// first, then the customer's memberships, then the candidates are collected inside one
        /// database context. With no candidate, the plain price comes back with an empty reason and
        /// type. A passed product wins over upc and firearmProductId.
        /// </summary>
        public static DiscountInfo GetProductDiscountedPrice(Product product, Customer customer, ICollection<int> memberships = null, string upc = "", decimal? firearmPrice = null, int quantity = 1, 
                                                                    decimal? rangeItemPrice = null, long? firearmProductId = null, long? salesOrderId = null)
        {
            // Company and store come from the service locator, so every query below is scoped to
            // the current store's settings.
            var storeSettings = ServiceLocator.Current.GetInstance<ICompanyStoreSettings>();

            var companyId = storeSettings.CompanyId;
            var storeId = storeSettings.StoreId;

            var retdiscounts = new List<DiscountInfo>();
            decimal? classItemPrice = null;

            // All candidate queries share this one context, and it is disposed before the
            // candidates are compared.
            using (var context = new TALLARIOEntities())
            {
                // A UPC lookup only runs when no product was passed and the UPC is not blank.
                if (product == null && !string.IsNullOrWhiteSpace(upc))
                {
                    product = ServiceLocator.Current
                        .GetInstance<IProductBusinessService>()
                        .GetProductByUPC(upc);
                }

                // The product id lookup is the second fallback and only applies when a firearm
                // price is given and the UPC did not find a product.
                if (firearmPrice.HasValue && product == null && firearmProductId.HasValue)
                {
                    product = ServiceLocator.Current
                        .GetInstance<IProductBusinessService>()
                        .GetProductByProductId(firearmProductId.Value);
                }

                // For a product the service reports as a class, its own price becomes the class
                // price. That price feeds both the price fallback chain and the class percentage
                // test in CalcBestDiscount.
                if (product != null && ServiceLocator.Current
                        .GetInstance<IProductBusinessService>()
                        .IsProductAClass(product.ProductID))
                {
                    classItemPrice = product.Price;
                }

                // When a customer is given, the memberships argument is replaced by a fresh query
                // and any passed list is ignored. The query keeps rows after WhereNotSuspended,
                // Active and CompAndStore, and only for memberships that are active and multistore
                // opt-in.
                if (customer != null)
                {
                    // TruncateTime lets the query compare by date alone, so a membership stays
                    // usable through its whole expiration day.
                    var today = DateTime.Now.Date;

                    memberships = context.MembershipMembers.WhereNotSuspended()
                        .Active()
                        .CompAndStore(companyId, storeId)
                        .Where(mm => mm.CustomerID == customer.CustomerID
                        && today <= DbFunctions.TruncateTime(mm.Expiration))
                        .Where(x => x.Membership.Active && x.Membership.IsMultistoreOptIn)
                        .Select(mm => mm.MembershipID)
                        .ToList();
                }

                // A null or empty membership list skips the membership candidate entirely.
                if (memberships != null && memberships.Any())
                {
                    retdiscounts.Add(GetMembershipIncentiveDiscount(product, memberships, context, rangeItemPrice, classItemPrice,
                        firearmPrice, companyId, storeId));
                }

                // The override candidate only exists when a sales order id is passed; it is null
                // when the order has no matching line.
                if (salesOrderId.HasValue)
                {
                    retdiscounts.Add(GetSalesOrderDiscount(product, context, salesOrderId.Value, companyId, storeId));
                }

                // Sale and quantity candidates need a product, because both read product.Price
                // directly.
                if (product != null)
                {
                    retdiscounts.Add(GetSaleEventDiscount(product, context, firearmPrice, companyId, storeId));
                    retdiscounts.Add(GetSplitQuantityDiscount(product, context, quantity, firearmPrice, companyId, storeId));
                }
            }

            // Builders return null when they found nothing, and those entries are dropped before
            // the comparison.
            retdiscounts.RemoveAll(x => x == null);

            if (retdiscounts.Count == 0)
            {
                // The fallback price order is firearm price, then range price, then class price,
                // then product price, then 0. For example, a class with no firearm or range price
                // returns its own Price.
                return new DiscountInfo { DiscountReason = "", DiscountType = "", NewPrice = firearmPrice ?? rangeItemPrice ?? classItemPrice ?? product?.Price ?? 0 };
            }

            // OrderBy is stable, so on equal prices the first added candidate wins: membership,
            // then sales order, then sale event, then quantity.
            return retdiscounts.OrderBy(x => x.NewPrice).FirstOrDefault();
        }

        /// <summary>
        /// Instance wrapper over the static method, declared virtual so a subclass can replace it.
        /// It passes no sales order id, so an order override never applies through this path.
        /// </summary>
        public virtual DiscountInfo NonStaticGetProductDiscountedPrice(Product product, Customer customer, 
            ICollection<int> memberships = null, string upc = "", decimal? firearmPrice = null, 
            int quantity = 1, decimal? rangeItemPrice = null, long? firearmProductId = null)
        {
            return GetProductDiscountedPrice(product, customer, memberships, upc, firearmPrice, quantity, rangeItemPrice, firearmProductId);
        }

        /// <summary>
        /// Gathers incentives from three sources: direct product rows, attribute/descriptor matches
        /// and department/item/manufacturer matches. Each source is limited to active incentives of
        /// the given memberships. The method also records the best range and class percentages
        /// across those memberships, then prices the result with CalcBestDiscount. It never returns
        /// null.
        /// </summary>
        private static DiscountInfo GetMembershipIncentiveDiscount(Product product, ICollection<int> memberships, TALLARIOEntities context,
            decimal? rangeItemPrice, decimal? classItemPrice, decimal? firearmPrice, int companyId, int storeId)
        {
            // Without a product the id is 0, so the product and attribute queries match only rows
            // stored under ProductID 0.
            var productId = product?.ProductID ?? 0;

            // The same fallback order as the no-candidate result in GetProductDiscountedPrice.
            // This is the base price every membership test starts from.
            decimal item =  firearmPrice ?? rangeItemPrice ?? classItemPrice ?? product?.Price ?? 0;

            // memberships.Contains becomes an IN filter in the generated SQL, so the list must be
            // non-null; the caller checks that before calling.
            var membershipIncentiveProductsQuery = context.MembershipIncentiveProducts
                .Where(membershipIncentiveProduct => membershipIncentiveProduct.ProductID == productId
                                                    && membershipIncentiveProduct.Active && membershipIncentiveProduct.MembershipIncentive.Active
                                                    && memberships.Contains(membershipIncentiveProduct.MembershipIncentive.MembershipID))

                .Select(membershipIncentiveProduct => new
                {
                    membershipIncentiveProduct.MembershipIncentive.MembershipID,
                    membershipIncentiveProduct.MembershipIncentive.MembershipIncentiveID,
                    membershipIncentiveProduct.MembershipIncentive.DollarDiscount,
                    membershipIncentiveProduct.MembershipIncentive.PercentageDiscount,
                    membershipIncentiveProduct.MembershipIncentive.Description,
                    membershipIncentiveProduct.MembershipIncentive.IncentiveType
                });

            // ToList runs the query now, while the context is still open, and gives a list the
            // later sources can be appended to.
            var membershipIncentiveProducts = membershipIncentiveProductsQuery.ToList();

            // SelectMany with the Where below acts as an inner join. It keeps pairs where the
            // product's active attribute/descriptor for this company and store equals an
            // incentive's attribute and descriptor.
            var productAttrDescrQuery = context.ProductAttributeDescriptors.Where(
                                pad => pad.ProductID == productId && pad.Active && pad.CompanyID == companyId && pad.StoreID == storeId)
                .SelectMany(attributeIDs => context.MembershipIncentiveAttributeDescriptors,
                                                    (attributeIDs, membershipIncentiveAttrDesc) => new { attributeIDs, membershipIncentiveAttrDesc })
                .Where(h => h.membershipIncentiveAttrDesc.AttributeID == h.attributeIDs.AttributeID
                        && h.membershipIncentiveAttrDesc.DescriptorID == h.attributeIDs.DescriptorID
                        && h.membershipIncentiveAttrDesc.Active && h.membershipIncentiveAttrDesc.MembershipIncentive.Active
                        && memberships.Contains(h.membershipIncentiveAttrDesc.MembershipIncentive.MembershipID))
                .Select(membershipIncentiveAttrDesc => new
                {
                    membershipIncentiveAttrDesc.membershipIncentiveAttrDesc.MembershipIncentive.MembershipID,
                    membershipIncentiveAttrDesc.membershipIncentiveAttrDesc.MembershipIncentive.MembershipIncentiveID,
                    membershipIncentiveAttrDesc.membershipIncentiveAttrDesc.MembershipIncentive.DollarDiscount,
                    membershipIncentiveAttrDesc.membershipIncentiveAttrDesc.MembershipIncentive.PercentageDiscount,
                    membershipIncentiveAttrDesc.membershipIncentiveAttrDesc.MembershipIncentive.Description,
                    membershipIncentiveAttrDesc.membershipIncentiveAttrDesc.MembershipIncentive.IncentiveType
                });

            var productAtrrs = productAttrDescrQuery.ToList();

            // AddRange compiles because anonymous types with the same property names, types and
            // order in one assembly are the same type. All three projections must stay in that
            // exact shape.
            membershipIncentiveProducts.AddRange(productAtrrs);

            if (product != null)
            {
                // This source needs the product's department, item and manufacturer ids. A null id
                // on the incentive row never matches, so only filled fields count.
                var spiffMembershipAttributeQuery = context.MembershipIncentiveAttributeDescriptors
                                                        .Where(membershipIncentiveAttrDesc => ((membershipIncentiveAttrDesc.DepartmentID != null && membershipIncentiveAttrDesc.DepartmentID == product.DepartmentID)
                                                                || (membershipIncentiveAttrDesc.ItemID != null && membershipIncentiveAttrDesc.ItemID == product.ItemID)
                                                                || (membershipIncentiveAttrDesc.ManufacturerID != null && membershipIncentiveAttrDesc.ManufacturerID == product.ManufacturerID))
                                                                    && membershipIncentiveAttrDesc.Active && membershipIncentiveAttrDesc.MembershipIncentive.Active
                                                                    && memberships.Contains(membershipIncentiveAttrDesc.MembershipIncentive.MembershipID))

                                                        .Select(membershipIncentiveAttrDesc => new
                                                        {
                                                            membershipIncentiveAttrDesc.MembershipIncentive.MembershipID,
                                                            membershipIncentiveAttrDesc.MembershipIncentive.MembershipIncentiveID,
                                                            membershipIncentiveAttrDesc.MembershipIncentive.DollarDiscount,
                                                            membershipIncentiveAttrDesc.MembershipIncentive.PercentageDiscount,
                                                            membershipIncentiveAttrDesc.MembershipIncentive.Description,
                                                            membershipIncentiveAttrDesc.MembershipIncentive.IncentiveType
                                                        });

                var spiffProductAttrs = spiffMembershipAttributeQuery.ToList();

                membershipIncentiveProducts.AddRange(spiffProductAttrs);
            }

            // Range and class percentages start at 0, so they do nothing unless a membership below
            // sets them.
            var discountInfo = new DiscountInfo { DiscountType = AxisConstantLibrary.DiscountConstants.TypeMembership, NewPrice = item, RangePercentDiscount = 0, ClassPercentDiscount = 0 };

            // Reads every listed membership's range and class percentage to find the largest of
            // each.
            var membershipDiscountsQuery = context.Memberships
                .Where(m => memberships.Contains(m.MembershipID))
                .Select(m => new
                {
                    rentaldiscount = m.RangeDiscountPercentage,
                    classdiscount = m.ClassDiscountPercentage,
                    m.MembershipID
                });

            var membershipDiscounts = membershipDiscountsQuery.ToList();

            if (membershipDiscounts.Any())
            {
                // Only a percentage above 0 is recorded, together with the membership it came
                // from; ties keep whichever row sorts first.
                var rangeDiscount = membershipDiscounts.OrderByDescending(x => x.rentaldiscount).FirstOrDefault();
                if (rangeDiscount != null)
                {
                    if (rangeDiscount.rentaldiscount > 0)
                    {
                        discountInfo.RangePercentDiscount = rangeDiscount.rentaldiscount;
                        discountInfo.RangePercentMembershipId = rangeDiscount.MembershipID;
                    }
                }
                var classDiscount = membershipDiscounts.OrderByDescending(x => x.classdiscount).FirstOrDefault();
                if (classDiscount != null)
                {
                    if (classDiscount.classdiscount > 0)
                    {
                        discountInfo.ClassPercentDiscount = classDiscount.classdiscount;
                        discountInfo.ClassPercentMembershipId = classDiscount.MembershipID;
                    }
                }
            }

            // The largest dollar-off incentive wins; a null dollar amount counts as 0.
            var mostDollarDiscountIncentive = membershipIncentiveProducts.Where(x => x.IncentiveType == (int)MembershipIncentiveTypeEnum.DollarOff).OrderByDescending(x => x.DollarDiscount).FirstOrDefault();

            if (mostDollarDiscountIncentive != null)
            {
                discountInfo.DollarMembershipId = mostDollarDiscountIncentive.MembershipID;
                discountInfo.DollarMembershipIncentiveId = mostDollarDiscountIncentive.MembershipIncentiveID;
                discountInfo.HighestDollarDiscount = mostDollarDiscountIncentive.DollarDiscount ?? 0;
                discountInfo.DollarDescription = mostDollarDiscountIncentive.Description;
                discountInfo.MembershipIncentiveType = mostDollarDiscountIncentive.IncentiveType;
            }
            else
            {
                discountInfo.HighestDollarDiscount = 0;
                discountInfo.DollarDescription = "";
            }

            // Above-average incentives sort ascending, since the smallest markup over average cost
            // gives the lowest price.
            var mostDollarDiscountAboveAverageCostIncentive = membershipIncentiveProducts.Where(x => x.IncentiveType == (int)MembershipIncentiveTypeEnum.DollarOverAverage).OrderBy(x => x.DollarDiscount).FirstOrDefault();
            if (mostDollarDiscountAboveAverageCostIncentive != null)
            {
                discountInfo.DollarAboveMembershipId = mostDollarDiscountAboveAverageCostIncentive.MembershipID;
                discountInfo.DollarAboveMembershipIncentiveId = mostDollarDiscountAboveAverageCostIncentive.MembershipIncentiveID;
                discountInfo.HighestDollarAboveAverageCostDiscount = mostDollarDiscountAboveAverageCostIncentive.DollarDiscount ?? 0;
                discountInfo.DollarAboveDescription = mostDollarDiscountAboveAverageCostIncentive.Description;
                // MembershipIncentiveType is overwritten by each category found, in the order
                // dollar, dollar-above, percent, percent-above. It ends holding the last one
                // found, not necessarily the one CalcBestDiscount picks.
                discountInfo.MembershipIncentiveType = mostDollarDiscountAboveAverageCostIncentive.IncentiveType;
            }
            else
            {
                discountInfo.HighestDollarAboveAverageCostDiscount = 0;
                discountInfo.DollarAboveDescription = "";
            }

            // Percentage discounts are fractions, as CalcBestDiscount multiplies the price by them
            // directly.
            var mostPercentDiscountIncentive = membershipIncentiveProducts.Where(x => x.IncentiveType == (int)MembershipIncentiveTypeEnum.PercentOff).OrderByDescending(x => x.PercentageDiscount).FirstOrDefault();
            if (mostPercentDiscountIncentive != null)
            {
                discountInfo.PercentMembershipId = mostPercentDiscountIncentive.MembershipID;
                discountInfo.PercentMembershipIncentiveId = mostPercentDiscountIncentive.MembershipIncentiveID;
                discountInfo.HighestPercentageDiscount = mostPercentDiscountIncentive.PercentageDiscount;
                discountInfo.PercentDescription = mostPercentDiscountIncentive.Description;
                discountInfo.MembershipIncentiveType = mostPercentDiscountIncentive.IncentiveType;
            }
            else
            {
                discountInfo.HighestPercentageDiscount = 0;
                discountInfo.PercentDescription = "";
            }

            // As with dollars, the smallest percentage over average cost is the cheapest, so it
            // sorts ascending.
            var mostPercentDiscountAboveAverageCostIncentive = membershipIncentiveProducts.Where(x => x.IncentiveType == (int)MembershipIncentiveTypeEnum.PercentOverAverage).OrderBy(x => x.PercentageDiscount).FirstOrDefault();
            if (mostPercentDiscountAboveAverageCostIncentive != null)
            {
                discountInfo.PercentAboveMembershipId = mostPercentDiscountAboveAverageCostIncentive.MembershipID;
                discountInfo.PercentAboveMembershipIncentiveId = mostPercentDiscountAboveAverageCostIncentive.MembershipIncentiveID;
                discountInfo.HighestPercentAboveAverageCostDiscount = mostPercentDiscountAboveAverageCostIncentive.PercentageDiscount;
                discountInfo.PercentAboveDescription = mostPercentDiscountAboveAverageCostIncentive.Description;
                discountInfo.MembershipIncentiveType = mostPercentDiscountAboveAverageCostIncentive.IncentiveType;
            }
            else
            {
                discountInfo.HighestPercentAboveAverageCostDiscount = 0;
                discountInfo.PercentAboveDescription = "";
            }

            // With no incentive and no range or class price, the plain item price returns with an
            // empty reason and type. It still competes in GetProductDiscountedPrice at that price.
            if (discountInfo.HighestDollarDiscount <= 0 && discountInfo.HighestDollarAboveAverageCostDiscount <= 0 && 
                discountInfo.HighestPercentageDiscount <= 0 && discountInfo.HighestPercentAboveAverageCostDiscount <= 0 &&
                !rangeItemPrice.HasValue && !classItemPrice.HasValue)
            {
                discountInfo.DiscountReason = "";
                discountInfo.DiscountType = "";
                return discountInfo;
            }

            // A missing average cost is passed as 0, so above-average prices are measured from
            // zero cost.
            discountInfo = CalcBestDiscount(discountInfo, item, rangeItemPrice, classItemPrice, product?.AverageCost ?? 0);

            return discountInfo;
        }

        /// <summary>
        /// Builds four trial prices from one DiscountInfo and keeps the lowest. Any range or class
        /// percentage is then tested against it. The same object is changed and returned. Sale and
        /// quantity callers pass no average cost, so their above-average trials equal the base
        /// price.
        /// </summary>
        private static DiscountInfo CalcBestDiscount(DiscountInfo discountInfo, decimal price, decimal? rangeItemPrice, 
            decimal? classItemPrice, decimal? averageCost = null)
        {
            decimal item;
            string description;

            // Subtracts the largest dollar-off amount; a discount above the price gives a negative
            // trial that is clamped later.
            var dollarTestPrice = price - discountInfo.HighestDollarDiscount;

            // Average cost plus the markup. When averageCost is null the nullable sum is null, and
            // the base price is used instead.
            var dollarAboveAverageTestPrice = discountInfo.HighestDollarAboveAverageCostDiscount > 0
                                              ? (averageCost + discountInfo.HighestDollarAboveAverageCostDiscount) ?? price
                                              : price;
            // Example: 100 with 0.2 gives 80.
            var percentTestPrice = price - (price * discountInfo.HighestPercentageDiscount);

            // Example: average cost 60 with 0.25 gives 75. Without a positive percentage, or
            // without an average cost, the trial is the base price.
            var percentAboveAverageTestPrice = discountInfo.HighestPercentAboveAverageCostDiscount > 0
                                               ? (averageCost + (averageCost * discountInfo.HighestPercentAboveAverageCostDiscount)) ?? price
                                               : price;



            // Example: price 100, dollar off 15 gives 85, average 60 plus 10 gives 70, percent 0.2
            // gives 80, and 75 above average. The dollar side is 70 and the percent side is 75, so
            // 70 wins.
            var dollarTest = Math.Min(dollarTestPrice, dollarAboveAverageTestPrice);
            var percentTest = Math.Min(percentTestPrice, percentAboveAverageTestPrice);
            // Dollar wins only when strictly lower; on a tie the percent side is used.
            if (dollarTest < percentTest)
            {
                item = dollarTest >= 0 ? dollarTest : 0;

                // Inside a side, the plain discount needs to be strictly lower. On a tie the
                // above-average entry's description and ids are used, which can be empty.
                if (dollarTestPrice < dollarAboveAverageTestPrice)
                {
                    description = discountInfo.DollarDescription;
                    discountInfo.MembershipID = discountInfo.DollarMembershipId;
                    discountInfo.MembershipIncentiveID = discountInfo.DollarMembershipIncentiveId;
                }
                else
                {
                    description = discountInfo.DollarAboveDescription;
                    discountInfo.MembershipID = discountInfo.DollarAboveMembershipId;
                    discountInfo.MembershipIncentiveID = discountInfo.DollarAboveMembershipIncentiveId;
                }
            }
            else
            {
                // A negative winning trial becomes 0; NewPrice is rounded to cents just below.
                item = percentTest >= 0 ? percentTest : 0;

                if (percentTestPrice < percentAboveAverageTestPrice)
                {
                    description = discountInfo.PercentDescription;
                    discountInfo.MembershipID = discountInfo.PercentMembershipId;
                    discountInfo.MembershipIncentiveID = discountInfo.PercentMembershipIncentiveId;
                }
                else
                {
                    description = discountInfo.PercentAboveDescription;
                    discountInfo.MembershipID = discountInfo.PercentAboveMembershipId;
                    discountInfo.MembershipIncentiveID = discountInfo.PercentAboveMembershipIncentiveId;
                }
            }
            discountInfo.NewPrice = Math.Round(item, 2);
            discountInfo.DiscountReason = description;

            // Sale and quantity callers always stop here, since they pass no range or class price.
            if (!rangeItemPrice.HasValue && !classItemPrice.HasValue)
            {
                return discountInfo;
            }

            // A range price makes the class test unreachable: this branch always returns.
            if (rangeItemPrice.HasValue)
            {
                // Example: range price 40 with 0.1 gives 36. It replaces the incentive price only
                // when strictly lower than the unrounded winner.
                var rangeTest = rangeItemPrice - (rangeItemPrice * discountInfo.RangePercentDiscount);
                if (rangeTest < item)
                {
                    discountInfo.NewPrice = rangeTest >= 0 ? Math.Round(rangeTest.Value, 2) : 0;
                    discountInfo.DiscountReason = discountInfo.RangePercentDiscount > 0 ? AxisConstantLibrary.DiscountConstants.ReasonRangePercentage : "";
                    // With a range percentage of 0 the reason and type are cleared, though a lower
                    // range price still replaces NewPrice. MembershipIncentiveID is cleared
                    // because the price no longer comes from an incentive.
                    discountInfo.DiscountType = discountInfo.RangePercentDiscount > 0 ? discountInfo.DiscountType : "";
                    discountInfo.MembershipID = discountInfo.RangePercentMembershipId;
                    discountInfo.MembershipIncentiveID = null;
                }

                return discountInfo;
            }

            // Class test, reached only with a class price and no range price; it works like the
            // range test.
            var classTest = classItemPrice - (classItemPrice * discountInfo.ClassPercentDiscount);
            if (classTest < item)
            {
                discountInfo.NewPrice = classTest >= 0 ? Math.Round(classTest.Value, 2) : 0;
                discountInfo.DiscountReason = discountInfo.ClassPercentDiscount > 0 ? AxisConstantLibrary.DiscountConstants.ReasonClassPercentage : "";
                discountInfo.DiscountType = discountInfo.ClassPercentDiscount > 0 ? discountInfo.DiscountType : "";
                discountInfo.MembershipID = discountInfo.ClassPercentMembershipId;
                discountInfo.MembershipIncentiveID = null;
                return discountInfo;
            }

            // Reached only on the class path when the class test did not win. An incentive price
            // that is not below the base keeps its price but loses its reason and type.
            if (discountInfo.NewPrice >= price)
            {
                discountInfo.DiscountReason = string.Empty;
                discountInfo.DiscountType = string.Empty;
            }
            return discountInfo;
        }

        /// <summary>
        /// Looks for sale event rows for this product and store whose event is running now. It
        /// returns null when no row gives a dollar amount, a percentage or a plain sale price.
        /// </summary>
        private static DiscountInfo GetSaleEventDiscount(Product product, TALLARIOEntities context, decimal? firearmPrice,
            int CompanyId, int StoreId)
        {
            // A firearm price overrides the product's own price as the base.
            decimal item = firearmPrice ?? product.Price;

            var now = DateTime.Now;
            var productId = product?.ProductID ?? 0;
            // Both window ends are strict, so a sale is not active at exactly its start or end
            // time.
            var saleItemsQuery = context.SaleItems
                .Where(saleItem => saleItem.ProductID == productId
                                && saleItem.Active && saleItem.CompanyID == CompanyId && saleItem.StoreID == StoreId
                                && saleItem.SaleEvent.Active && saleItem.SaleEvent.StartDate < now && saleItem.SaleEvent.EndDate > now)

                .Select(saleItem => new
                {
                    saleItem.DollarDiscount,
                    saleItem.PercentageDiscount,
                    saleItem.SalePrice,
                    saleItem.SaleEvent.SaleName
                });

            var saleItems = saleItemsQuery.ToList();

            // Largest dollar amount and largest percentage are picked separately.
            var mostDollarDiscount = saleItems.Where(x => x.DollarDiscount > 0).OrderByDescending(x => x.DollarDiscount).FirstOrDefault();
            var mostPercentDiscount = saleItems.Where(x => x.PercentageDiscount > 0).OrderByDescending(x => x.PercentageDiscount).FirstOrDefault();
            // Rows with both discounts exactly 0 are fixed sale prices, and the lowest of them is
            // kept.
            var mostSalePrice = saleItems.Where(x => x.PercentageDiscount == 0 && x.DollarDiscount == 0).OrderBy(x => x.SalePrice).FirstOrDefault();

            if (mostDollarDiscount == null && mostPercentDiscount == null && mostSalePrice == null)
            {
                return null;
            }

            var discountInfo = new DiscountInfo { DiscountType = AxisConstantLibrary.DiscountConstants.TypePromotion };

            if (mostDollarDiscount != null)
            {
                discountInfo.HighestDollarDiscount = mostDollarDiscount.DollarDiscount;
                // These descriptions become the discount reason when that side wins in
                // CalcBestDiscount.
                discountInfo.DollarDescription = "Sale - " + mostDollarDiscount.SaleName;
            }
            else 
            {
                discountInfo.HighestDollarDiscount = 0;
                discountInfo.DollarDescription = "";
            }

            if (mostPercentDiscount != null)
            {
                discountInfo.HighestPercentageDiscount = mostPercentDiscount.PercentageDiscount;
                discountInfo.PercentDescription = "Sale - " + mostPercentDiscount.SaleName;
            }
            else 
            {
                discountInfo.HighestPercentageDiscount = 0;
                discountInfo.PercentDescription = "";
            }

            // With no range or class price, CalcBestDiscount only compares dollar against percent
            // here.
            discountInfo = CalcBestDiscount(discountInfo, item, null, null);

            // The fixed sale price replaces the computed price only when strictly lower. Its
            // reason is the bare sale name without the "Sale - " prefix, and it is not rounded.
            // Example: base 50, 5 off gives 45, 0.2 gives 40, sale price 42; 40 stays.
            var useSalePrice = mostSalePrice != null && mostSalePrice.SalePrice < discountInfo.NewPrice;
            discountInfo.NewPrice = useSalePrice ? mostSalePrice.SalePrice : discountInfo.NewPrice;
            discountInfo.DiscountReason = useSalePrice ? mostSalePrice.SaleName : discountInfo.DiscountReason;
            return discountInfo;
        }

        /// <summary>
        /// Like the sale event lookup, but limited to quantity events whose break is at or below
        /// the line quantity. There is no fixed-price option, and the result is null when nothing
        /// qualifies.
        /// </summary>
        private static DiscountInfo GetSplitQuantityDiscount(Product product, TALLARIOEntities context, int quantity, decimal? firearmPrice,
            int companyId, int storeId)
        {
            decimal item = firearmPrice ?? product.Price;

            var now = DateTime.Now;
            var productId = product?.ProductID ?? 0;
            // QuantityBreak <= quantity means a break of 3 applies to a line of 3 or more; the
            // event window is strict at both ends.
            var quantityItemQuery = context.QuantityItems
                .Where(quantityItem => quantityItem.ProductID == productId
                                    && quantityItem.QuantityEvent.QuantityBreak <= quantity && quantityItem.QuantityEvent.StartDate < now && quantityItem.QuantityEvent.EndDate > now
                                    && quantityItem.Active && quantityItem.QuantityEvent.Active
                                    && quantityItem.StoreID == storeId && quantityItem.CompanyID == companyId)

                .Select(quantityItem => new
                {
                    quantityItem.DollarDiscount,
                    quantityItem.PercentageDiscount,
                    quantityItem.QuantityEvent.QuantityName
                });

            var quantityItems = quantityItemQuery.ToList();

            var mostDollarDiscount = quantityItems.Where(x => x.DollarDiscount > 0).OrderByDescending(x => x.DollarDiscount).FirstOrDefault();
            var mostPercentDiscount = quantityItems.Where(x => x.PercentageDiscount > 0).OrderByDescending(x => x.PercentageDiscount).FirstOrDefault();

            if (mostDollarDiscount == null && mostPercentDiscount == null)
            {
                return null;
            }

            var discountInfo = new DiscountInfo { DiscountType = AxisConstantLibrary.DiscountConstants.TypeQuantity };

            if (mostDollarDiscount != null)
            {
                discountInfo.HighestDollarDiscount = mostDollarDiscount.DollarDiscount;
                // The description is the quantity type text, " - ", then the event name.
                discountInfo.DollarDescription = discountInfo.DiscountType + " - " + mostDollarDiscount.QuantityName;
            }
            else 
            {
                discountInfo.HighestDollarDiscount = 0;
                discountInfo.DollarDescription = "";
            }

            if (mostPercentDiscount != null)
            {
                discountInfo.HighestPercentageDiscount = mostPercentDiscount.PercentageDiscount;
                discountInfo.PercentDescription = discountInfo.DiscountType + " - " + mostPercentDiscount.QuantityName;
            }
            else 
            {
                discountInfo.HighestPercentageDiscount = 0;
                discountInfo.PercentDescription = "";
            }

            if (discountInfo.HighestDollarDiscount <= 0 && discountInfo.HighestPercentageDiscount <= 0)
            {
                return discountInfo;
            }

            // The winner of dollar against percent becomes the candidate price.
            discountInfo = CalcBestDiscount(discountInfo, item, null, null);

            return discountInfo;
        }

        /// <summary>
        /// Uses the price already charged on an active line of the given order for this product and
        /// store. The type is marked as an override and NewPrice is taken as stored. It returns
        /// null when the order has no such line.
        /// </summary>
        private static DiscountInfo GetSalesOrderDiscount(Product product, TALLARIOEntities context, long salesOrderId,
            int companyId, int storeId)
        {
            var productId = product?.ProductID ?? 0;
            // If several lines match, the first row the query yields is used; no ordering is
            // applied.
            var orderDetail = context.SalesOrderDetails.FirstOrDefault(salesOrderDetail => salesOrderDetail.SalesOrderID == salesOrderId
                                                                 && salesOrderDetail.ProductID == productId
                                                                 && salesOrderDetail.Active && salesOrderDetail.StoreID == storeId
                                                                 && salesOrderDetail.CompanyID == companyId);

            if (orderDetail == null)
            {
                return null;
            }

            return new DiscountInfo { DiscountType = AxisConstantLibrary.DiscountConstants.TypeOverride, DiscountReason = orderDetail.DiscountReason, NewPrice = orderDetail.PriceCharged };
        }

        /// <summary>
        /// Chooses the walk direction for one digit position and discards the step count.
        /// </summary>
        private static decimal FindValueAfterRounding(RoundingOptionTypes roundingOptionTypes, decimal cost, int roundingVal, int position, decimal changeVal)
        {
            int iterations;
            switch (roundingOptionTypes)
            {
                case RoundingOptionTypes.Down:
                    // Down walks with a negative step, so 12.47 with penny 9 passes 12.46 down to
                    // 12.39.
                    return AdjustByRoundingType(cost, position, changeVal * -1, roundingVal, out iterations);

                case RoundingOptionTypes.Up:
                    return AdjustByRoundingType(cost, position, changeVal, roundingVal, out iterations);

                case RoundingOptionTypes.Nearest:
                    return FindNearestPrice(cost, roundingVal, position, changeVal);

                // Any other option, NoRounding included, leaves the value unchanged.
                default:
                    return cost;
            }
        }

        /// <summary>
        /// Walks down and up to the target digit and keeps the side reached in fewer steps.
        /// </summary>
        private static decimal FindNearestPrice(decimal cost, int roundToValue, int position, decimal changeVal)
        {
            int lowRoundIterations;
            // Example: 12.47 to penny 9 takes 8 steps down to 12.39 and 2 steps up to 12.49.
            var lowValue = AdjustByRoundingType(cost, position, changeVal * -1, roundToValue, out lowRoundIterations);

            int highRoundIterations;
            var highValue = AdjustByRoundingType(cost, position, changeVal, roundToValue, out highRoundIterations);

            // A low value at or below zero falls back to the starting cost, still judged by its
            // step count.
            if (lowValue <= 0)
            {
                lowValue = cost;
            }

            // Ties go to the high value. For example, 12.44 to penny 9 needs 5 steps either way,
            // so the result is 12.49.
            return highRoundIterations > lowRoundIterations ? lowValue : highValue;
        }

        /// <summary>
        /// Adds the step until the digit at the position equals roundVal and counts the steps in
        /// iterations. The loop ends only when that digit matches.
        /// </summary>
        private static decimal AdjustByRoundingType(decimal cost, int position, decimal adjustmentValue, int roundVal, out int iterations)
        {
            var initialNDigit = FindNDigit(cost, position);
            var preValue = cost;
            iterations = 0;
            // Each step moves the value by a whole unit of the position, so the digit cycles
            // through 0 to 9. The steps leave the digits to its right unchanged.
            while (roundVal != initialNDigit)
            {
                cost = cost + adjustmentValue;
                initialNDigit = FindNDigit(cost, position);
                iterations++;
            }

            // A walk that ends at or below zero returns the starting value, but iterations still
            // counts the steps taken.
            if (cost <= 0)
            {
                cost = preValue;
            }

            return cost;
        }

        /// <summary>
        /// Returns the digit at an offset from the decimal point of the invariant-culture string: 1
        /// is tenths, 2 is hundredths, -1 is the units digit. Example: 12.47 with position 2 gives
        /// 7, and with -1 gives 2. The string always carries at least two decimal places, so whole
        /// and one-decimal values are read as if padded with zeros.
        /// </summary>
        protected static int FindNDigit(decimal value, int position)
        {
            // Invariant culture guarantees a '.' separator, which the IndexOf below depends on.
            // The 26 optional places avoid cutting off any of a decimal's fractional digits.
            var text = value.ToString("0.00" + new string('#', 26), CultureInfo.InvariantCulture);
            var decimalValue = text.IndexOf(".", StringComparison.Ordinal);
            // The offset is counted from the point, so -1 lands on the character just before it.
            position = position + decimalValue;
            // GetNumericValue returns a double, which is cast to the int digit.
            return (int)char.GetNumericValue(text, position);
        }

        /// <summary>
        /// Applies the category's markup to the cost. "%" treats the value as a fraction, so 10
        /// with 0.25 gives 12.50. "$" adds the value, and any other type returns the cost
        /// unchanged.
        /// </summary>
        private static decimal CalculateGrossMarginPrice(GrossMarginCategory grossMarginCategory, decimal productCost)
        {
            switch (grossMarginCategory.AdjustmentType)
            {
                case "%":
                    return productCost * (1 + grossMarginCategory.AdjustmentValue);
                case "$":
                    return productCost + grossMarginCategory.AdjustmentValue;
                default:
                    return productCost;
            }
        }
    }
}
