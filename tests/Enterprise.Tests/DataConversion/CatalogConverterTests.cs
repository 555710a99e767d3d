/*
 * Resolves catalog converters from a MEF container over the converter assembly, by contract name
 * or by type. It feeds them an XML string or an .xlsx file written to a temporary folder and
 * checks the catalog items they produce. The folder and the container belong to one test instance
 * and are removed in Dispose.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using AxisBusinessService.Model.DataModels;
using AxisDataConversion.Implementation.VendorCatalog;
using AxisDataConversion.Interfaces.VendorCatalog;
using ClosedXML.Excel;
using DocumentFormat.OpenXml.Packaging;
using Xunit;

namespace Enterprise.Tests.DataConversion
{
    /// <summary>
    /// The catalog converters as the business service reaches them: an ICatalogConverter export resolved
    /// by the electronic method's name.
    /// </summary>
    public class CatalogConverterTests : IDisposable
    {
        /// <summary>
        /// A unique folder for each test instance, so workbooks written by different tests never
        /// collide.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "CatalogConverterTests_" + Guid.NewGuid().ToString("N"));
        private readonly CompositionContainer _container = new CompositionContainer(new AssemblyCatalog(typeof(CatalogConverter).Assembly));

        public CatalogConverterTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            // The container is disposed first, then the folder is deleted with everything in it.
            _container.Dispose();
            Directory.Delete(_folder, true);
        }

        [Fact]
        public void FenvenorCatalogConverter_ReadsEachChildOfTheRootAsOneItem()
        {
            // Resolved by the same contract name the business service uses.
            var converter = _container.GetExportedValue<ICatalogConverter>("FenvenorCatalogConverter");
            const string xml = "<catalog>" +
                "<item part=\"AB-100\" factory=\"MFR-9\" desc1=\"Cleaning kit\" upc=\"01234567890\" upccheck=\"5\" meas=\"EA\" " +
                "ctlgpage=\"12\" class=\"ACC\" mfg=\"Acme\" cost=\"12.50\" retail=\"19.99\" pkgqty=\"6\" />" +
                "<item part=\"AB-200\" />" +
                "</catalog>";

            var items = converter.GetCataLogItems(xml).ToList();

            Assert.Equal(2, items.Count);
            var item = items[0];
            Assert.Equal("AB-100", item.VendorPartNumber);
            Assert.Equal("MFR-9", item.ManufacturerPartNumber);
            Assert.Equal("Cleaning kit", item.ShortDescription);
            // desc1 fills both the short and the long description.
            Assert.Equal("Cleaning kit", item.LongDescription);
            Assert.Equal("01234567890", item.Upc);
            Assert.Equal("5", item.Upccheck);
            Assert.Equal("EA", item.UnitOfMeasure);
            Assert.Equal("12", item.CatalogPage);
            Assert.Equal("ACC", item.Item_class);
            Assert.Equal("Acme", item.ManufacturerName);
            // Numbers come back as the attribute text, so "12.50" keeps its trailing zero.
            Assert.Equal("12.50", item.Cost);
            Assert.Equal("19.99", item.SuggestedRetailPrice);
            Assert.Equal("6", item.PackageQuantity);
            Assert.Equal("AB-200", items[1].VendorPartNumber);
        }

        [Fact]
        public void OpenXmlCatalogConverter_SkipsTheHeaderRowAndMapsColumnsAToO()
        {
            var path = Path.Combine(_folder, "catalog.xlsx");
            using (var workbook = new XLWorkbook())
            {
                var sheet = workbook.Worksheets.Add("Catalog");
                // Row 1 is a header and is skipped, so only row 2 becomes an item.
                sheet.Cell(1, 1).Value = "part";
                sheet.Cell(1, 3).Value = "short desc";
                sheet.Cell(2, 1).Value = "AB-100";
                sheet.Cell(2, 3).Value = "Cleaning kit";
                // Column 10 (J) maps to ManufacturerName, column 11 (K) to Upc and column 15 (O)
                // to PackageQuantity. Column 3 (C) maps to ShortDescription.
                sheet.Cell(2, 10).Value = "Acme";
                sheet.Cell(2, 11).Value = "UPC01234567890";
                // A numeric cell is read back as its text, "6".
                sheet.Cell(2, 15).Value = 6;
                workbook.SaveAs(path);
            }
            var converter = _container.GetExportedValue<ICatalogConverter>("OpenXML");

            var items = converter.GetCataLogItems(path).ToList();

            var item = Assert.Single(items);
            Assert.Equal("AB-100", item.VendorPartNumber);
            Assert.Equal("Cleaning kit", item.ShortDescription);
            Assert.Equal("Acme", item.ManufacturerName);
            Assert.Equal("UPC01234567890", item.Upc);
            Assert.Equal("6", item.PackageQuantity);
        }

        [Fact]
        public void OpenXmlCatalogConverter_ReadsAWorkbookWithoutSharedStrings()
        {
            var path = Path.Combine(_folder, "numbers.xlsx");
            using (var workbook = new XLWorkbook())
            {
                var sheet = workbook.Worksheets.Add("Catalog");
                // Every cell is numeric, so the workbook needs no string table, and removing that
                // part leaves a valid file.
                sheet.Cell(1, 1).Value = 1;
                sheet.Cell(2, 1).Value = 100;
                sheet.Cell(2, 15).Value = 6;
                workbook.SaveAs(path);
            }
            // Opened for editing, so the shared string part can be removed before the converter
            // reads the file.
            using (var document = SpreadsheetDocument.Open(path, true))
            {
                document.WorkbookPart.DeleteParts(document.WorkbookPart.GetPartsOfType<SharedStringTablePart>().ToList());
            }
            var converter = _container.GetExportedValue<ICatalogConverter>("OpenXML");

            var item = Assert.Single(converter.GetCataLogItems(path).ToList());
            // The numeric cell 100 comes back as the text "100".
            Assert.Equal("100", item.VendorPartNumber);
            Assert.Equal("6", item.PackageQuantity);
        }

        [Fact]
        public void GearfireCatalogConverter_MatchesTheVendorWhoseCodeIsTheDistributorCode()
        {
            // Resolved by type alone, with no contract name.
            var converter = _container.GetExportedValue<IGearfireCatalogConverter>();
            var vendors = new List<VendorModel>
            {
                new VendorModel { VendorId = 1, VendorCode = "XABX" },
                new VendorModel { VendorId = 2, VendorCode = "AB" }
            };

            // "ab" matches vendor 2's code "AB" even though the case differs. Vendor 1 is not
            // matched, because its code only contains AB.
            Assert.Equal(2, converter.GetGearfireVendor("ab", vendors));
        }
    }
}
