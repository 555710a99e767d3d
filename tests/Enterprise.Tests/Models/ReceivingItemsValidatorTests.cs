/*
 * Checks ReceivingItemsValidator's messages, both through PrintableItem's column indexer and
 * through the static GetError. A row with a negative cost, a price below cost and more invoiced
 * than received gets one message per column. A correct row gets empty strings, and a unit cost
 * above last cost is reported as a warning, not an error.
 */
using System.Collections.Generic;
using AxisBusinessService.Model.ModelValidators;
using AxisBusinessService.Model.ReceivingModels;
using Xunit;

namespace Enterprise.Tests.Models
{
    public class ReceivingItemsValidatorTests
    {
        private static readonly string[] Columns = { "InvoiceCost", "Price", "QtyInvoiced" };

        [Fact]
        public void BadRowReportsItsColumnErrorsAndGoodRowNone()
        {
            // A price of -2 is below the cost of -1, and 5 invoiced exceeds 3 received.
            var bad = new PrintableItem { InvoiceCost = -1m, LastCost = 1m, Price = -2m, QtyInvoiced = 5, QtyReceived = 3 };
            var good = new PrintableItem { InvoiceCost = 2m, LastCost = 2m, Price = 3m, QtyInvoiced = 3, QtyReceived = 3 };

            Assert.Equal("Enter a valid value for Unit Cost.", bad["InvoiceCost"]);
            Assert.Equal("Price is less than Unit cost.", bad["Price"]);
            Assert.Equal("Qty Invoiced can not be greater than Qty Received.", bad["QtyInvoiced"]);
            foreach (var column in Columns)
                Assert.Equal(string.Empty, good[column]);
        }

        [Fact]
        public void CostAboveLastCostIsOnlyAWarning()
        {
            // The pre-filled entry shows that GetError leaves the errors list it is given without
            // earlier contents.
            var errors = new List<string> { "left over" };
            var warnings = new List<string>();
            var item = new PrintableItem { InvoiceCost = 2.5m, LastCost = 2m };

            ReceivingItemsValidator.GetError("InvoiceCost", item, errors, warnings);

            Assert.Empty(errors);
            Assert.Equal(new[] { "Unit Cost is greater than Last Cost" }, warnings);
        }
    }
}
