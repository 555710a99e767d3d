/*
 * Checks two computed properties on entities built in memory with no database: a vendor's one-line
 * preferred address and the related-info text and amount of a transaction line that pays a work
 * order.
 */
using System;
using TALLARIO.DataLayer;
using Xunit;

namespace Enterprise.Tests.DataLayer
{
    public class WorkOrderAndAddressEntityTests
    {
        [Fact]
        public void VendorOneLineAddressJoinsThePreferredAddressParts()
        {
            var vendor = new Vendor();
            vendor.VendorXAddresses.Add(new VendorXAddress
            {
                Address = new Address
                {
                    Address1 = "1 Main St",
                    Address2 = "",
                    AddressCity = "Austin",
                    AddressState = "TX",
                    AddressZip = "78701",
                    AddressPreferred = true,
                    Active = true
                }
            });

            // The empty Address2 is left out, so there is no doubled comma between street and
            // city.
            Assert.Equal("1 Main St, Austin, TX 78701", vendor.OneLinePreferredAddress);
        }

        [Fact]
        public void TransactionLineDescribesAWorkOrderPayment()
        {
            var detail = new TransactionDetail
            {
                WorkOrderPayment = new WorkOrderPayment
                {
                    PaymentAmount = 40m,
                    WorkOrder = new WorkOrder { WorkOrderID = 57, WorkOrderDate = new DateTime(2024, 5, 1) }
                }
            };

            // Only the start and the end are fixed. The middle carries the work order's date in a
            // format the test does not pin.
            Assert.StartsWith("Work Order ", detail.RelatedInfo.TransDetInfoDescription);
            Assert.EndsWith(" Payment (ID=57)", detail.RelatedInfo.TransDetInfoDescription);
            // The line's extension is the payment's amount.
            Assert.Equal(40m, detail.RelatedInfo.TransDetInfoExtension);
        }
    }
}
