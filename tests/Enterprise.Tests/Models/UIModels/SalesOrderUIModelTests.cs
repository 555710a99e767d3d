/*
 * Checks that SalesOrderUIModel.ToUiModel trims and upper-cases the bill-to country (" us "
 * becomes "US"), keeps a null ship-to country null, and yields an order that is not dirty.
 */
using AxisBusinessService.Model.DataModels;
using UIModels.SalesOrder;
using Xunit;

namespace Enterprise.Tests.Models.UIModels
{
    public class SalesOrderUIModelTests
    {
        [Fact]
        public void OrderWithoutShipToCountryLoadsCleanWithBillToCountryNormalized()
        {
            var order = SalesOrderUIModel.ToUiModel(new SalesOrderModel
            {
                SalesOrderNumber = "SO-7",
                BillToAddrCountry = " us ",
                ShipToAddrCountry = null
            });

            Assert.Equal("US", order.BillToAddrCountry);
            Assert.Null(order.ShipToAddrCountry);
            Assert.False(order.IsDirty);
        }
    }
}
