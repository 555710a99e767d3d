/*
 * Tests that the product and gift card import collections drop invalid rows during validation and
 * record the reason for each one. Each collection is resolved by key from the store's locator and
 * filled through Validated. Validated adds every row and then calls Validate. The tests then read
 * the rows that survived by enumerating the collection, and the reasons from ExceptionsByType,
 * keyed by row object.
 */
using System.Collections.Generic;
using System.Linq;
using AxisBusinessService.Excel.Interface;
using AxisBusinessService.Excel.Model;
using Enterprise.Tests.DataLayer;
using Xunit;

namespace Enterprise.Tests.BusinessServices
{
    /// <summary>
    /// The Excel product and gift card imports' validation: AxisBusinessService.Implementation's product import
    /// collection (import model "3") and gift card import collection ("4") of the store's container.
    /// </summary>
    [Collection(StoreDatabaseCollection.Name)]
    public class ProductAndGiftCardImportValidationTests
    {
        private readonly StoreDatabase _store;

        public ProductAndGiftCardImportValidationTests(StoreDatabase store)
        {
            _store = store;
            store.UseLocator();
        }

        /// <summary>
        /// Fills the flags, descriptions, attributes, price and levels with fixed values, so rows
        /// built here differ only in their UPC.
        /// </summary>
        private static ProductImport Product(string upc)
        {
            return new ProductImport
            {
                IsFirearm = "N", IsSerializedNonFirearm = "N", IsStockItem = "Y", IsAutoOrder = "N", UPC = upc,
                ReceiptDescription = "Shells", ItemDescription = "Box of shells", DepartmentAttribute = "Ammo",
                ItemAttribute = "Box", ManufacturerAttribute = "Acme", Price = "10", Min = "0", Max = "0"
            };
        }

        /// <summary>
        /// Validate runs once, after every row has been added, so checks that compare rows with
        /// each other see them all. The gift card duplicate check below relies on this. Rows are
        /// added through the IBaseExcel cast.
        /// </summary>
        private static IImportModelCollection Validated(IImportModelCollection collection, params object[] rows)
        {
            foreach (var row in rows)
            {
                ((IBaseExcel)collection).Add(row);
            }
            collection.Validate();
            return collection;
        }

        [Fact]
        public void ARowWithoutUpcIsExcludedWithTheMissingFieldError()
        {
            var valid = Product("ImportUpc1");
            // Its null UPC is the only field that differs from the valid row.
            var blank = Product(null);

            var imports = (ProductImportCollection)Validated(_store.Locator.GetInstance<IImportModelCollection>("3"), valid, blank);

            Assert.Equal(new[] { valid }, imports.ToList());
            // The error text is compared exactly, including its trailing period.
            Assert.Equal(new[] { "Required Field UPC missing data." }, imports.ExceptionsByType[blank].Keys);
        }

        [Fact]
        public void DistinctCardsAreImportedAndOnlyARepeatedCardIsExcluded()
        {
            // The first and third cards have the same number and balance. The second card's number
            // is a prefix of theirs, yet it is still imported.
            var longer = new GiftCardImport { GiftCardNumber = "12", CurrentBalance = "3" };
            var shorter = new GiftCardImport { GiftCardNumber = "1", CurrentBalance = "23" };
            var repeat = new GiftCardImport { GiftCardNumber = "12", CurrentBalance = "3" };

            var imports = (GiftCardImportCollection)Validated(_store.Locator.GetInstance<IImportModelCollection>("4"), longer, shorter, repeat);

            Assert.Equal(2, imports.Count());
            Assert.Contains(shorter, imports);
            // Only one of the two "12" rows is excluded, so Single finds it without the test
            // choosing which one. Its only recorded reason is the "Duplicate records" entry with
            // the value -1.
            Assert.Equal(new Dictionary<string, int> { { "Duplicate records", -1 } }, imports.ExceptionsByType[imports.ExcludedRecords.Single()]);
        }
    }
}
