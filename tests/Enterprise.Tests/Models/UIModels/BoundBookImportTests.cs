/*
 * Tests BoundBookImport rows, which validate through IsValid and report messages per column
 * through the string indexer. GoodRow builds a passing row from loose input: blank Retail, padded
 * lower-case NewUsed and lower-case yes. The tests expect these normalized, with money to two
 * decimals, barrel length to four and words capitalized. The other tests change single fields of
 * that row.
 */
using System;
using UIModels;
using Xunit;

namespace Enterprise.Tests.Models.UIModels
{
    public class BoundBookImportTests
    {
        private static BoundBookImport GoodRow()
        {
            return new BoundBookImport
            {
                LogNumber = "101",
                IS331012 = "yes",
                Cost = "5",
                Retail = "",
                UPC = "123456",
                NewUsed = " new ",
                BarrelLength = "16.5",
                AcquisitionDate = "2020-01-05",
                AcquisitionVendorName = "Acme Arms"
            };
        }

        [Fact]
        public void GoodRowIsValidAndItsValuesAreNormalized()
        {
            var row = GoodRow();

            Assert.True(row.IsValid);
            Assert.Equal("5.00", row.Cost);
            // Blank Retail is expected back as 0.00.
            Assert.Equal("0.00", row.Retail);
            Assert.Equal("New", row.NewUsed);
            Assert.Equal("16.5000", row.BarrelLength);
            Assert.Equal("Yes", row.IS331012);
        }

        [Fact]
        public void BarrelLengthBelowOneStaysValidWhenValidatedAgain()
        {
            var row = GoodRow();
            row.BarrelLength = "0.5";

            Assert.True(row.IsValid);
            // Read twice because the first pass rewrites "0.5" as "0.5000", and the second pass
            // must still accept its own output.
            Assert.True(row.IsValid);
            Assert.Equal("0.5000", row.BarrelLength);
        }

        [Fact]
        public void BadRowReportsOneMessagePerColumn()
        {
            var row = GoodRow();
            row.LogNumber = "12a";
            row.Cost = "-1";
            // Two days ahead keeps the date in the future whatever the local time of day.
            row.AcquisitionDate = DateTime.Now.AddDays(2).ToString("yyyy-MM-dd");
            // A last name next to the vendor name is a conflict, reported under
            // AcquisitionVendorName.
            row.AcquisitionLastName = "Smith";

            Assert.False(row.IsValid);
            Assert.Equal("Log number can only contain digits", row["LogNumber"]);
            Assert.Equal("Cost must be greater or equal to zero", row["Cost"]);
            Assert.Equal("Acquisition Date is in the future", row["AcquisitionDate"]);
            Assert.Equal("Either vendor name or first, middle, last name can be populated but not both", row["AcquisitionVendorName"]);
        }
    }
}
