/*
 * Checks values computed by data layer entities on objects built in memory, with no database or
 * locator.
 */
using System;
using AxisBusinessService.Model.Enums;
using TALLARIO.DataLayer;
using Xunit;

namespace Enterprise.Tests.DataLayer
{
    public class DataLayerEntityTests
    {
        [Fact]
        public void TimeClockEntryCountsHoursWithFractions()
        {
            var entry = new EmployeeTimeClock
            {
                TimeIn = new DateTime(2024, 3, 1, 8, 0, 0),
                TimeOut = new DateTime(2024, 3, 1, 9, 30, 0)
            };

            // 8:00 to 9:30 is 90 minutes, which is 1.5 hours, so the fraction is kept.
            Assert.Equal(1.5m, entry.HoursWorked);
        }

        [Fact]
        public void RangeClassRejectsAMalformedContactPhone()
        {
            var rangeClass = new RangeClassDefinition { ContactPhone = "call me" };

            // The string indexer returns the validation message for the named property.
            Assert.Equal("Invalid contact phone specified", rangeClass["ContactPhone"]);
        }

        [Fact]
        public void VendorSalesOrderTotalsTheOrderedQuantity()
        {
            var order = new SalesOrder { OrderType = (byte)SalesOrderEnums.EnumSalesOrderType.Vendor };
            order.SalesOrderDetails.Add(new SalesOrderDetail { SalesOrder = order, Active = true, PriceCharged = 10m, QtyOrdered = 3, QtyShipped = 1 });

            // For a vendor order the total is price times quantity ordered, 10 × 3 = 30, not times
            // quantity shipped, which would give 10.
            Assert.Equal(30m, order.ConvertToModel().ProductTotal);
        }

        [Fact]
        public void AccountingCategoryUncheckedWhileAvailableIsUnmapped()
        {
            var income = new AcQbPtAccount { AcQbPtAccountID = 7, QbPtAccountType = AcQbPtAccount.QbPtAcTypeEnum.INCOME };
            var category = new AccountingCategory { AcBeingMapped = income, IsAvailableForMapping = true };

            category.SetMappedAc(true);
            // Checking and then unchecking an account that is available for mapping leaves no sale
            // account set.
            category.SetMappedAc(false);

            Assert.Null(category.SaleAccountID);
        }

        [Fact]
        public void AccountingCategoryMappedToTheSelectedAccountIsUnmapped()
        {
            var income = new AcQbPtAccount { AcQbPtAccountID = 7, QbPtAccountType = AcQbPtAccount.QbPtAcTypeEnum.INCOME };
            var category = new AccountingCategory { SaleAccountID = 7, AcBeingMapped = income, IsMappedToSelectedAc = true };

            // UnMap clears a SaleAccountID of 7 that matches the account being mapped.
            category.UnMap();

            Assert.Null(category.SaleAccountID);
        }
    }
}
