using System;
using System.Collections.Generic;
using System.Linq;
using AxisBusinessService.Interfaces.TaxServices;
using Enterprise.Tests.DataLayer;
using TALLARIO.DataLayer;
using VALSAVEX.Common.Infrastructure.Resources;
using Xunit;

namespace Enterprise.Tests.BusinessServices
{
    /// <summary>
    /// The price and tax arithmetic that AxisBusinessService.Implementation's sales-order and work-order services apply
    /// to each line: a kit's charged price spread over its components, and a line's tax split over its units by the tax
    /// service (resolved from the store's container), rounded as the rate's tax type says.
    /// </summary>
    [Collection(StoreDatabaseCollection.Name)]
    public class PricingAndTaxTests
    {
        private readonly StoreDatabase _store;

        public PricingAndTaxTests(StoreDatabase store)
        {
            _store = store;
            store.UseLocator();
        }

        [Fact]
        public void KitPriceIsSpreadByRegularPriceToTheCentWithTheDiscountOnEachCheaperRow()
        {
            var rows = new List<ProductKitDetail>
            {
                new ProductKitDetail { RegularPrice = 10m }, new ProductKitDetail { RegularPrice = 10m }, new ProductKitDetail { RegularPrice = 10m }
            };

            // 25.00 over three equal rows: 8.33, 8.33 and the 8.34 rounding leaves, adding up to 25.00;
            // a membership discount gives each row a discount detail of its share.
            rows.CalculateKitDetailPrices(30m, 25m, "Membership", membershipId: 7);

            Assert.Equal(new[] { 8.33m, 8.33m, 8.34m }, rows.Select(r => r.PriceCharged));
            Assert.All(rows, r => Assert.Equal("Membership", r.DiscountReason));
            Assert.Equal(new[] { 1.67m, 1.67m, 1.66m }, rows.Select(r => r.DiscountDetail.Amount));

            // Charged its full price, no row is discounted.
            rows.CalculateKitDetailPrices(30m, 30m, "Membership");
            Assert.All(rows, r => Assert.Equal(string.Empty, r.DiscountReason));
        }

        [Fact]
        public void LineTaxIsSplitOverItsUnitsSoTheyAddUpToTheLineTaxRoundedByItsType()
        {
            int roundedUp, roundedToEven;
            using (var db = new TALLARIOEntities())
            {
                var up = db.TaxRates.Add(new TaxRate { TaxRateValue = 0.10m, TaxType = new TaxType { TaxTypeValue = "CITY", RoundingMethod = 0 }.InStore(_store) }.InStore(_store));
                var even = db.TaxRates.Add(new TaxRate { TaxRateValue = 0.10m, TaxType = new TaxType { TaxTypeValue = "STATE", RoundingMethod = 1 }.InStore(_store) }.InStore(_store));
                db.SaveChanges();
                roundedUp = up.TaxRateID;
                roundedToEven = even.TaxRateID;
            }
            var tax = _store.Locator.GetInstance<IProductTaxBusinessService>();

            // Three units at 0.35 and 10%: 0.105 for the line, 0.11 rounded up (the first unit gives
            // the extra cent back), 0.10 rounded to even (the first unit takes the missing cent).
            Assert.Equal(new[] { 0.03m, 0.04m, 0.04m }, Enumerable.Range(0, 3).Select(i => tax.RoundTaxAmount(0.10m, 0.35m, 3, roundedUp, i)));
            Assert.Equal(new[] { 0.04m, 0.03m, 0.03m }, Enumerable.Range(0, 3).Select(i => tax.RoundTaxAmount(0.10m, 0.35m, 3, roundedToEven, i)));

            // The store's sales tax report (the daily rollup) reads every rate of the store: these two were for this test alone.
            using (var db = new TALLARIOEntities())
            {
                var rates = db.TaxRates.Include("TaxType").Where(r => r.TaxRateID == roundedUp || r.TaxRateID == roundedToEven).ToList();
                db.TaxTypes.RemoveRange(rates.Select(r => r.TaxType).ToList());
                db.TaxRates.RemoveRange(rates);
                db.SaveChanges();
            }
        }

        [Fact]
        public void FirearmSalesAreTaxedAtTheStoresOwnOpenEndedRatesOnly()
        {
            var elsewhere = _store.OtherStore;
            using (var db = new TALLARIOEntities())
            {
                var here = new TaxType { TaxTypeValue = "FIREARM" }.InStore(_store);
                here.TaxRates.Add(new TaxRate { TaxRateValue = 0.05m }.InStore(_store));
                db.FirearmTaxes.Add(new FirearmTax { TaxType = here }.InStore(_store));
                var there = new TaxType { TaxTypeValue = "FIREARM", CompanyID = elsewhere.CompanyID, StoreID = elsewhere.CompanyStoreID, Active = true };
                there.TaxRates.Add(new TaxRate { TaxRateValue = 0.07m, CompanyID = elsewhere.CompanyID, StoreID = elsewhere.CompanyStoreID, Active = true });
                db.FirearmTaxes.Add(new FirearmTax { TaxType = there, CompanyID = elsewhere.CompanyID, StoreID = elsewhere.CompanyStoreID, Active = true });
                db.SaveChanges();
            }

            // Neither rate has an end date; the other store's is not this store's tax.
            var rates = _store.Locator.GetInstance<IFirearmTaxBusinessService>().GetFirearmTaxRates().Select(r => r.TaxRateValue).ToList();

            using (var db = new TALLARIOEntities())
            {
                var firearmTaxes = db.FirearmTaxes.Include("TaxType.TaxRates").Where(f => f.TaxType.TaxTypeValue == "FIREARM").ToList();
                db.TaxRates.RemoveRange(firearmTaxes.SelectMany(f => f.TaxType.TaxRates).ToList());
                db.TaxTypes.RemoveRange(firearmTaxes.Select(f => f.TaxType).ToList());
                db.FirearmTaxes.RemoveRange(firearmTaxes);
                db.SaveChanges();
            }
            Assert.Equal(new[] { 0.05m }, rates);
        }
    }
}
