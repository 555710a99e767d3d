/*
 * Tests how ReceivedItem links cost and margin. Serial units added with AddCostSynchronizedItem
 * set the line's ReceivedCost to their average, and setting ReceivedCost writes it back to every
 * unit. Margin and price recalculate each other in either direction.
 */
using UIModels;
using Xunit;

namespace Enterprise.Tests.Models.UIModels
{
    public class ReceivedItemCostTests
    {
        [Fact]
        public void LineCostFollowsSerialUnitsAndIsPushedBackToThem()
        {
            var line = new ReceivedItem { Price = 30m };
            var first = new ReceivedSerialItem { Id = 1, Cost = 10m };
            var second = new ReceivedSerialItem { Id = 2, Cost = 20m };
            line.AddCostSynchronizedItem(first);
            line.AddCostSynchronizedItem(second);

            // (10 + 20) / 2 = 15; ExtendedCost 30 matches 15 over the two units.
            Assert.Equal(15m, line.ReceivedCost);
            Assert.Equal(30m, line.ExtendedCost);
            Assert.True(line.SerialItemsHaveDifferentCost);

            second.Cost = 10m;
            Assert.Equal(10m, line.ReceivedCost);
            Assert.False(line.SerialItemsHaveDifferentCost);

            line.ReceivedCost = 12m;
            Assert.Equal(12m, first.Cost);
            Assert.Equal(12m, second.Cost);
        }

        [Fact]
        public void MarginEditMovesPriceAndPriceEditMovesMargin()
        {
            var line = new ReceivedItem { ReceivedCost = 60m, Price = 100m };
            // (100 − 60) / 100 = 40 percent.
            Assert.Equal(40m, line.GrossProfitPercentForUI);

            line.GrossProfitPercentForUI = 50m;
            // A 50% margin on cost 60 gives 60 / (1 − 0.5) = 120.
            Assert.Equal(120m, line.Price);

            // With Price named as the property being edited, margin follows price: (80 − 60) / 80
            // = 0.25, held as a fraction.
            line.CurentlyChangingProperty = "Price";
            line.Price = 80m;
            Assert.Equal(0.25m, line.GrossProfitPercent);
        }
    }
}
