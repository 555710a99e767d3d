using TALLARIO.DataLayer;
using VALSAVEX.Common.Infrastructure.Accounting;
using VALSAVEX.Common.Infrastructure.Accounting.Enum;
using VALSAVEX.Common.Infrastructure.Accounting.Models;
using Xunit;

namespace Enterprise.Tests.Wpf
{
    public class PricingTests
    {
        private static RoundingOptionModel Rounding(RoundingOptionTypes option, int? penny = null, int? dime = null, int? dollar = null)
        {
            return new RoundingOptionModel { RoundingOption = option, PennyRoundTo = penny, DimeRoundTo = dime, DollorRoundTo = dollar };
        }

        [Fact]
        public void Percent_adjustment_is_rounded_up_to_the_penny_dime_and_dollar_digits()
        {
            // 20.00 plus 10% is 22.00; the pennies go up to 9 (22.09), then the dimes (22.99),
            // then the dollars (29.99).
            var price = Pricing.CalculatePricingWithRounding(Rounding(RoundingOptionTypes.Up, 9, 9, 9), "Percent", 0.10m, 20.00m);

            Assert.Equal(29.99m, price);
        }

        [Fact]
        public void Nearest_rounding_takes_the_closer_dollar_digit_and_down_keeps_the_lower_digits()
        {
            // 12.47: the dollar digit 9 is 3 steps down (9.47) but 7 up (19.47).
            Assert.Equal(9.47m, Pricing.CalculatePricingWithRounding(Rounding(RoundingOptionTypes.Nearest, dollar: 9), "Dollar", 2.47m, 10.00m));
            // 12.47 down to a dime digit of 9 passes 12.37 ... 12.07 and stops at 11.97.
            Assert.Equal(11.97m, Pricing.CalculatePricingWithRounding(Rounding(RoundingOptionTypes.Down, dime: 9), "Retail", 12.47m, 0m));
        }

        [Fact]
        public void Retail_price_with_fewer_than_two_decimals_is_rounded_at_the_penny_digit()
        {
            // 12.5 is read as 12.50, so the pennies go up to 9.
            Assert.Equal(12.59m, Pricing.CalculatePricingWithRounding(Rounding(RoundingOptionTypes.Up, 9), "Retail", 12.5m, 0m));
        }

        [Fact]
        public void No_rounding_returns_the_adjusted_price_and_never_below_zero()
        {
            var noRounding = Rounding(RoundingOptionTypes.NoRounding);
            // A digit set after choosing no rounding is ignored.
            noRounding.PennyRoundTo = 9;

            Assert.Equal(22.00m, Pricing.CalculatePricingWithRounding(noRounding, "Percent", 0.10m, 20.00m));
            Assert.Equal(0m, Pricing.CalculatePricingWithRounding(noRounding, "Dollar", -30m, 20.00m));
        }

        [Fact]
        public void Gross_margin_price_is_marked_up_from_cost_then_rounded()
        {
            var category = new GrossMarginCategory { AdjustmentType = "%", AdjustmentValue = 0.25m };

            // Cost 10.00 marked up 25% is 12.50; pennies up to 9 give 12.59, dimes up to 9 give 12.99.
            Assert.Equal(12.99m, Pricing.CalculateGrossMarginPricingWithRounding(Rounding(RoundingOptionTypes.Up, 9, 9), category, 10.00m, 15.00m));
            // Without a cost no margin price can be built, so the current price stays.
            Assert.Equal(15.00m, Pricing.CalculateGrossMarginPricingWithRounding(Rounding(RoundingOptionTypes.Up, 9, 9), category, 0m, 15.00m));
        }

        [Fact]
        public void Invoiced_shipping_is_split_by_cost_share_and_the_remainder_goes_to_the_last_item()
        {
            var first = new InvoicedItem { Active = true, QtyInvoiced = 1, InvoiceCost = 10m };
            var second = new InvoicedItem { Active = true, QtyInvoiced = 2, InvoiceCost = 5m };
            var cancelled = new InvoicedItem { Active = false, QtyInvoiced = 1, InvoiceCost = 50m };
            var third = new InvoicedItem { Active = true, QtyInvoiced = 1, InvoiceCost = 10m };
            var invoice = new VendorInvoice { InvoiceShippingAmount = 10m };
            invoice.InvoicedItems.Add(first);
            invoice.InvoicedItems.Add(second);
            invoice.InvoicedItems.Add(cancelled);
            invoice.InvoicedItems.Add(third);

            Pricing.DistributeInvoicedShippingCosts(invoice);

            // Each active item is a third of the 30.00 goods total: 0.33 of 10.00 each, and the
            // 0.10 left over goes to the last one.
            Assert.Equal(3.30m, first.ShippingCost);
            Assert.Equal(3.30m, second.ShippingCost);
            Assert.Equal(3.40m, third.ShippingCost);
            Assert.Null(cancelled.ShippingCost);
        }

        [Fact]
        public void Invoiced_shipping_shares_rounded_above_the_total_are_taken_back_from_the_last_item()
        {
            var first = new InvoicedItem { Active = true, QtyInvoiced = 1, InvoiceCost = 4m };
            var second = new InvoicedItem { Active = true, QtyInvoiced = 1, InvoiceCost = 1m };
            var third = new InvoicedItem { Active = true, QtyInvoiced = 1, InvoiceCost = 1m };
            var invoice = new VendorInvoice { InvoiceShippingAmount = 10m };
            invoice.InvoicedItems.Add(first);
            invoice.InvoicedItems.Add(second);
            invoice.InvoicedItems.Add(third);

            Pricing.DistributeInvoicedShippingCosts(invoice);

            // The shares 0.67, 0.17 and 0.17 add up to 1.01; the last item gives back the 0.10.
            Assert.Equal(6.70m, first.ShippingCost);
            Assert.Equal(1.70m, second.ShippingCost);
            Assert.Equal(1.60m, third.ShippingCost);
        }
    }
}
