/*
 * Fills a layaway Word document from a template the test writes, then reads back the saved copy.
 * The constructor makes a unique temp folder and stores it as the installed store's base path in
 * the shared store database; Dispose sets the path back to empty and deletes the folder. The test
 * writes the template where the document expects it. It then gives the service locator a MEF
 * container that exports only ProcessHelper and calls CreateAndPreview. Finally it opens the
 * output by its expected file name and checks the placeholders and the item table.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using Axis.Shared.Common.Helpers;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Microsoft.Practices.ServiceLocation;
using Enterprise.Tests.DataLayer;
using Prism.Mef;
using System.Data.Entity.Infrastructure;
using TALLARIO.DataLayer;
using VALSAVEX.Common.Infrastructure.Resources;
using Xunit;

namespace Enterprise.Tests.Wpf
{
    /// <summary>
    /// The layaway document of the installed store, whose base path the test points at a temporary
    /// folder in the store database.
    /// </summary>
    [Collection(StoreDatabaseCollection.Name)]
    public class LayawayDocumentTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own folder.
        /// </summary>
        private readonly string _basePath = Path.Combine(Path.GetTempPath(), "LayawayDocumentTests_" + Guid.NewGuid().ToString("N"));
        private readonly StoreDatabase _store;

        public LayawayDocumentTests(StoreDatabase store)
        {
            _store = store;
            Directory.CreateDirectory(_basePath);
            SetInstalledStoreBasePath(_basePath);
        }

        public void Dispose()
        {
            // Cleared to an empty string rather than null.
            SetInstalledStoreBasePath(string.Empty);
            Directory.Delete(_basePath, true);
        }

        private void SetInstalledStoreBasePath(string basePath)
        {
            using (var db = new TALLARIOEntities())
            {
                // Finds the row by the fixture's installed store key and saves through the
                // underlying ObjectContext.
                db.CompanyStores.Find(_store.InstalledStore.CompanyStoreID).BasePath = basePath;
                ((IObjectContextAdapter)db).ObjectContext.SaveChanges();
            }
        }

        private static Paragraph Line(string text)
        {
            // Each placeholder line is one paragraph with a single run of text.
            return new Paragraph(new Run(new Text(text)));
        }

        [Fact]
        public void Template_placeholders_and_the_item_table_are_filled_in()
        {
            var document = new LayawayDocument();
            // The new document reads its base path from the database, so this shows the
            // constructor's change took effect.
            Assert.Equal(_basePath, document.BasePath);
            // The template path lies in FileFolder, and WordprocessingDocument.Create needs that
            // directory to exist.
            Directory.CreateDirectory(document.FileFolder);
            using (var template = WordprocessingDocument.Create(document.FilepathTemplate, DocumentFormat.OpenXml.WordprocessingDocumentType.Document))
            {
                template.AddMainDocumentPart().Document = new Document(new Body(
                    Line("Layaway for <<CUSTOMERNAME>>, <<CITY>> <<STATE>>"),
                    Line("<<ITEMTABLE>>"),
                    Line("Balance due: <<BALANCE>>")));
            }

            var fields = new LayawayDocumentFields
            {
                CustomerName = "Ann Smith", City = "Reno", State = "NV", Zip = "89501", Address1 = "", Address2 = "",
                Phone = "", Email = "", DateToday = "", Salesperson = "", Notes = "",
                AmountPaid = "$20.00", RemainingBalance = "$80.00",
                ProductLineItems = new ProductLineItems { SubTotalPreTax = "$100.00", Tax = "$0.00", Total = "$100.00" }
            };
            // A single item; the Balance Due row checked later comes from RemainingBalance.
            fields.ProductLineItems.Add(new ProductLineItem { UPC = "012345678905", Description = "Range bag", Price = "$100.00", Quantity = "1", ExtPrice = "$100.00" });

            // The finished document is opened with the desktop's program, through the exported
            // ProcessHelper; this machine has none, so that last step may fail.
            using (var container = new CompositionContainer(new TypeCatalog(typeof(ProcessHelper))))
            {
                // The locator provider is process-wide, so it is set before CreateAndPreview looks
                // up ProcessHelper.
                ServiceLocator.SetLocatorProvider(() => new MefServiceLocatorAdapter(container));
                var error = Record.Exception(() => document.CreateAndPreview(fields, new DateTime(2024, 3, 5), 42, "Ann", "Smith"));
                // A Win32Exception from opening the file with no associated program is allowed.
                // Any other exception fails the test, with its text as the message.
                Assert.True(error == null || error is Win32Exception, error?.ToString());
            }

            // The expected name joins the date as year, month and day digits, 42, and the first
            // and last names with underscores.
            var output = Path.Combine(document.FileFolder, "20240305_42_Ann_Smith.docx");
            using (var filled = WordprocessingDocument.Open(output, false))
            {
                var body = filled.MainDocumentPart.Document.Body;
                // Only top-level body paragraphs, one per line, so table cell text is not part of
                // this string.
                var text = string.Join("\n", body.Elements<Paragraph>().Select(p => p.InnerText));
                Assert.Contains("Layaway for Ann Smith, Reno NV", text);
                Assert.Contains("Balance due: $80.00", text);
                // Checked on the whole body, table included, so no placeholder is left anywhere.
                Assert.DoesNotContain("<<", body.InnerText);

                // The table is put after the paragraph that held the <<ITEMTABLE>> text; it is read
                // back by element name.
                var rows = body.Descendants().Where(element => element.LocalName == "tr")
                    .Select(row => row.ChildElements.Where(cell => cell.LocalName == "tc").Select(cell => cell.InnerText).ToList()).ToList();
                // Row 0 holds fixed column labels; row 1 is the single item.
                Assert.Equal(new[] { "UPC", "Description", "Sale Price", "Qty", "Ext. Price" }, rows[0]);
                Assert.Equal(new[] { "012345678905", "Range bag", "$100.00", "1", "$100.00" }, rows[1]);
                // Looked for among all rows, so the test does not fix its position in the table.
                Assert.Contains(rows, row => row[3] == "Balance Due:" && row[4] == "$80.00");
            }
        }
    }
}
