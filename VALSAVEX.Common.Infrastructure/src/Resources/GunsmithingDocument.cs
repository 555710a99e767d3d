/*
 * Fills a Word template with the data of one gunsmithing work order and opens the result.
 * CreateAndPreview loads the store, the work order and its customer, employee and firearm
 * inventory through the entity context, and maps each <<...>> token to its value. It then copies
 * the template to a dated file under the base path and edits the copy with the Open XML SDK.
 * ReplaceFields swaps the tokens inside body Text nodes, turning multi-line values into breaks.
 * ReplaceItemsTable puts a generated line-item table after each body paragraph whose whole text is
 * <<ITEMTABLE>>. The base path is looked up once per instance and cached.
 */
using System.IO;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using TALLARIO.DataLayer;
using Axis.Shared.Common.Helpers;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using FenveNor.Services.Core.Configuration;
using Microsoft.Practices.ServiceLocation;
using AxisConstantLibrary.Enums;

namespace VALSAVEX.Common.Infrastructure.Resources
{
    public class GunsmithingDocument
    {
        /// <summary>
        /// Cached result of BasePath. It stays null until the first read and then holds either the
        /// installed store's path or the user's Personal folder.
        /// </summary>
        string _basePath;

        static string FileNameTemplate { get { return "TemplateGunsmithing.docx"; } }

        static string SubFolder { get { return @"gunsmithing"; } }

        string FilePathTemplate { get { return Path.Combine(FileFolder, FileNameTemplate); } }

        string BasePath
        {
            get
            {
                // The lookup runs only while the cache is empty. It takes the BasePath of the
                // first store flagged IsInstalledStore. If no such store has a non-empty path,
                // _basePath stays null and Directory.Exists(null) returns false, so the Personal
                // folder is used. A configured path that does not exist on disk falls back the
                // same way.
                if (_basePath == null)
                {
                    using (TALLARIOEntities entities = new TALLARIOEntities())
                    {
                        string installedBasePath = entities.CompanyStores.Where(n => n.IsInstalledStore).Select(n => n.BasePath).FirstOrDefault();
                        if (!string.IsNullOrEmpty(installedBasePath))
                            _basePath = installedBasePath;
                    }
                    if (!Directory.Exists(_basePath))
                    {
                        _basePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

                    }
                }
                return _basePath;
            }
        }

        public string FileFolder
        {
            get
            {
                // The trailing backslash makes the folder path end in a separator, e.g. base
                // C:\Store gives C:\Store\gunsmithing\.
                return Path.Combine(BasePath, SubFolder + @"\");
            }
        }

        /// <summary>
        /// Collapses each run of characters that are not allowed in file names into a single
        /// underscore, e.g. "a&lt;&gt;b" becomes "a_b". Regex.Escape keeps characters such as the
        /// backslash literal inside the character class.
        /// </summary>
        static string MakeValidFileName(string name)
        {
            var invalidChars = Regex.Escape(new string(Path.GetInvalidFileNameChars()));
            var invalidRegStr = string.Format(@"[{0}]+", invalidChars);
            return Regex.Replace(name, invalidRegStr, "_");
        }

        string MakeOutputFilePath(DateTime dateTime, Int64 workOrderNumber, string customerFirstName, string customerLastName)
        {
            // Produces yyyyMMdd_order_first_last.docx, e.g. order 1045 for " Ann " and "Lee" gives
            // yyyyMMdd_1045_Ann_Lee.docx. The same order, customer and day always give the same
            // name.
            var fileName = string.Format("{0:yyyyMMdd}_{1}_{2}_{3}.docx", dateTime, workOrderNumber, customerFirstName.Trim(), customerLastName.Trim());
            // Only the file name is sanitized, before it is joined to the folder, so the folder's
            // separators and drive colon survive.
            fileName = Path.Combine(FileFolder, MakeValidFileName(fileName));
            return fileName;
        }

        /// <summary>
        /// Builds the document for the given work order id and opens it. Store and company filters
        /// come from the registered ICompanyStoreSettings.
        /// </summary>
        public void CreateAndPreview(Int64 workOrderId)
        {
            var createdDate = DateTime.Now;
            var fields = new ReplaceFieldsDictionary();
            using (TALLARIOEntities entities = new TALLARIOEntities())
            {
                ICompanyStoreSettings compStoreSettings = ServiceLocator.Current.GetInstance<ICompanyStoreSettings>();
                // FirstOrDefault lets a missing store pass through; the store name, address and
                // phone then become empty strings.
                var currentStore =
                    entities.CompanyStores.FirstOrDefault(
                        cs =>
                            cs.CompanyID == compStoreSettings.CompanyId &&
                            cs.CompanyStoreID == compStoreSettings.StoreId && cs.Active);
                // First throws InvalidOperationException when no active work order of this company
                // and store has the id, so nothing is copied or opened.
                var workOrder =
                    entities.WorkOrders.First(
                        wo =>
                            wo.WorkOrderID == workOrderId && wo.CompanyID == compStoreSettings.CompanyId &&
                            wo.StoreID == compStoreSettings.StoreId && wo.Active);
                Customer customer = workOrder.Customer;

                fields.Add("<<STORENAME>>", currentStore == null ? string.Empty : currentStore.StoreName);
                // A preferred address wins; otherwise the first active linked address is used. The
                // null-conditionals keep the value null when there is no store, and
                // MakeFullAddressString turns null into an empty string.
                Address address = currentStore?.PreferredAddress ??
                                  currentStore?.CompanyStoreXAddresses.Where(cxa => cxa.Address.Active)
                                      .Select(vxa => vxa.Address)
                                      .FirstOrDefault();
                var formattedStoreAddress = MakeFullAddressString(address);
                fields.Add("<<STOREADDRESS>>", formattedStoreAddress);
                Phone phone = currentStore?.PreferredPhone ??
                              currentStore?.CompanyStoreXPhones.Where(cxp => cxp.Phone.Active)
                                  .Select(n => n.Phone)
                                  .FirstOrDefault();
                fields.Add("<<STOREPHONE>>", phone == null ? string.Empty : phone.FormattedPhoneNumber);


                // The trimmed names feed both the <<NAME>> field and the output file name.
                var fName = customer.FirstName.Trim();
                var lName = customer.LastName.Trim();
                fields.Add("<<NAME>>", fName + " " + lName);

                Address customerAddress = customer.PreferredAddress ??
                                          customer.CustomerXAddresses.Where(cxa => cxa.Address.Active)
                                              .Select(n => n.Address)
                                              .FirstOrDefault();
                var formattedCustomerAddress = MakeFullAddressString(customerAddress);
                fields.Add("<<CADDRESS>>", formattedCustomerAddress);
                Phone customerPhone = customer.PreferredPhone ??
                                      customer.CustomerXPhones.Where(cxp => cxp.Phone.Active)
                                          .Select(n => n.Phone)
                                          .FirstOrDefault();
                fields.Add("<<PHONE>>", customerPhone == null ? string.Empty : customerPhone.FormattedPhoneNumber);
                Email email = customer.PreferredEmail ??
                              customer.CustomerXEmails.Where(cxe => cxe.Email.Active)
                                  .Select(n => n.Email)
                                  .FirstOrDefault();
                fields.Add("<<EMAIL>>", email == null ? string.Empty : email.EmailAddr);
                fields.Add("<<WORKDESCRIPTION>>", workOrder.WorkDescription);
                // ToShortDateString formats with the current culture; a missing completion date
                // leaves the field empty.
                fields.Add("<<COMPLETEDDATE>>", workOrder.CompletedDate.HasValue ? workOrder.CompletedDate.Value.ToShortDateString() : string.Empty);

                // First name plus last initial, e.g. "John" and "Smith" give "John S."; an empty
                // last name gives "John .".
                fields.Add("<<EMPLOYEE>>", workOrder.Employee.FirstName.Trim() + " " + new string(workOrder.Employee.LastName.Take(1).ToArray()) + ".");
                fields.Add("<<WORKORDERNUMBER>>", workOrder.WorkOrderID.ToString());
                // Keys must match the template's tokens character for character, because
                // replacement is a plain substring match.
                fields.Add("<<LOGNUMBER>>", workOrder.GunsmithFirearmInventory.LogNumber.ToString());
                fields.Add("<<ACQUISTIONDATE>>", workOrder.GunsmithFirearmInventory.DateIn.ToShortDateString());
                fields.Add("<<MANUFACTURER>>", workOrder.GunsmithFirearmInventory.Manufacturer);
                fields.Add("<<MODEL>>", workOrder.GunsmithFirearmInventory.Model);
                fields.Add("<<SERIALNUMBER>>", workOrder.GunsmithFirearmInventory.SerialNumber);
                fields.Add("<<GAUGECALIBER>>", workOrder.GunsmithFirearmInventory.GaugeCaliber);
                fields.Add("<<ACTION>>", workOrder.GunsmithFirearmInventory.TypeOfAction);



                var newFile = MakeOutputFilePath(createdDate, workOrder.WorkOrderID, fName, lName);
                // Overwrites an earlier output of the same name; the template itself is only read.
                File.Copy(FilePathTemplate, newFile, true);

                // The copy is opened for editing. Leaving the using block saves and closes the
                // package, which has to happen before the file is handed to OpenDocument.
                using (WordprocessingDocument doc = WordprocessingDocument.Open(newFile, true))
                {
                    ReplaceFields(fields, doc);
                    ReplaceItemsTable(workOrder, doc);
                }
                ServiceLocator.Current.GetInstance<ProcessHelper>().OpenDocument(newFile, "open");
            }
        }

        /// <summary>
        /// Builds one row with one cell per string. On non-bold rows, columns 3 to 5 (price,
        /// quantity, extended price) are right-aligned. Bold makes every cell bold, while a total
        /// line bolds only column 4, its label. Headers get double top and bottom borders.
        /// </summary>
        void AppendRow(Table t, List<string> cells, bool bold = false, bool isTotalLine = false, bool isHeader = false)
        {
            var tableRow = new TableRow();

            cells.ForEach(colText =>
            {
                var tableCell = new TableCell();
                // Each cell gets a new properties element, because an Open XML element can belong
                // to only one parent.
                var cellMargins = new TableCellProperties(new TableCellMargin(new BottomMargin() { Width = "20" }, new TopMargin() { Width = "30" }));
                Paragraph paragraph;

                if (isHeader)
                {
                    var borders = new TableCellBorders(new TopBorder() { Val = BorderValues.Double, Size = 1 },
                        new BottomBorder() { Val = BorderValues.Double, Size = 1 });

                    cellMargins.PrependChild(borders);
                }

                paragraph = new Paragraph();
                if (!bold)
                {
                    if (cells.IndexOf(colText) == 3 || cells.IndexOf(colText) == 4 || cells.IndexOf(colText) == 5
                    )
                    {
                        paragraph.ParagraphProperties = new ParagraphProperties(
                            new Justification() { Val = JustificationValues.Right });
                    }
                }
                Run run = new Run();
                if (bold || (isTotalLine && cells.IndexOf(colText) == 4))
                {
                    RunProperties runProperties = new RunProperties();
                    runProperties.Append(new Bold());
                    run.RunProperties = runProperties;
                }
                if (colText.Contains(Environment.NewLine))
                {
                    // Splitting on both CR and LF with RemoveEmptyEntries turns "A\r\nB" into two
                    // lines and drops blank lines.
                    var lines = colText.Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    foreach (string line in lines)
                    {
                        run.AppendChild(new Text(line));
                        // A Break goes between lines but not after the last one.
                        if ((Array.IndexOf(lines, line) < lines.Length - 1))
                        {
                            run.AppendChild(new Break());
                        }
                    }
                }
                else
                {
                    run.Append(new Text() { Text = colText });
                }
                paragraph.Append(run);

                // The properties are appended before the paragraph.
                tableCell.AppendChild(cellMargins);
                tableCell.Append(paragraph);
                tableRow.Append(tableCell);
            });

            t.Append(tableRow);
        }

        void AppendHeaderTable(Table t)
        {
            // The six headers line up with the six cells of every data and total row.
            List<string> headers = new List<string> { "Date Completed", "Employee", string.Format("{0}", "Description"), "Sale Price", "Qty", "Ext. Price" };
            // Passing bold as true also skips right alignment, so the price headers stay
            // left-aligned.
            AppendRow(t, headers, true, isHeader: true);
        }

        /// <summary>
        /// Builds the header, one row per active detail, a blank spacer, and then Subtotal, Tax and
        /// Total rows.
        /// </summary>
        Table GetItemsTable(WorkOrder workOrder)
        {
            Table table1 = new Table();
            // The table gets an empty TableBorders element in its properties.
            TableProperties tblProp1 = new TableProperties(new TableBorders());
            table1.AppendChild<TableProperties>(tblProp1);

            AppendHeaderTable(table1);

            foreach (var row in workOrder.WorkOrderDetails.Where(n => n.Active).Select(wod =>
            {
                List<string> cells = new List<string>();
                cells.Add(wod.CompletionDate?.ToShortDateString() ?? string.Empty);

                cells.Add(string.Format("{0} {1}.", wod.Employee.FirstName, new string(wod.Employee.LastName.Take(1).ToArray())));
                // The "Labor - " prefix is used only for an active product reserved as Labor, e.g.
                // "Labor - Clean barrel". Any other product shows "UPC {code} - {description}".
                cells.Add(wod.Product.ReservedProductID == (int)ReservedProductID.Labor && wod.Product.Active
                    ? string.Format("Labor - {0}", wod.Description)
                    : string.Format("UPC {0} - {1}", wod.Product.ProductUPC, wod.Description));
                // "C" formats with the current culture's currency symbol and decimals.
                cells.Add(wod.Cost.ToString("C"));
                cells.Add(wod.Quantity.ToString());
                // Quantity times Cost, which is already decimal. For example, 2 × 12.50 shows as
                // $25.00 under a US culture.
                cells.Add((wod.Quantity * wod.Cost).ToString("C"));
                return cells;
            }))
            {
                AppendRow(table1, row);
            }

            //skip one line to start subtot
            var space = new List<string>(Enumerable.Repeat(string.Empty, 6));
            AppendRow(table1, space);

            // Four empty cells put the label in column 4 and the amount in column 5, which matches
            // AppendRow's bold and right-alignment rules.
            List<string> subtotalRow = new List<string>() { "", "", "", "", "Subtotal:" };
            // The same Cost × Quantity sum over active details as the extended price rows, so the
            // column adds up to the subtotal.
            subtotalRow.Add(workOrder.WorkOrderDetails.Where(wod => wod.Active).Sum(wod => wod.Cost * wod.Quantity).ToString("C"));
            AppendRow(table1, subtotalRow, false, true);

            List<string> taxrow = new List<string>() { "", "", "", "", "Tax:" };
            taxrow.Add(workOrder.TaxAmount.ToString("C"));
            AppendRow(table1, taxrow, false, true);

            List<string> totalrow = new List<string>() { "", "", "", "", "Total:" };
            // Total is the subtotal plus tax plus shipping, with null shipping counted as zero.
            // E.g. a subtotal of 25.00, tax of 2.00 and shipping of 5.00 give $32.00, although
            // shipping has no row of its own.
            totalrow.Add((workOrder.WorkOrderDetails.Where(wod => wod.Active).Sum(wod => wod.Cost * wod.Quantity) +
                          workOrder.TaxAmount + workOrder.ShippingCost.GetValueOrDefault()).ToString("C"));
            AppendRow(table1, totalrow, false, true);
            return table1;
        }

        void ReplaceItemsTable(WorkOrder workOrder, WordprocessingDocument doc)
        {
            // Only direct children of the body whose entire InnerText equals the token match. A
            // token inside a table cell, or next to other text, is ignored.
            var elements = doc.MainDocumentPart.Document.Body.Where(n => n.InnerText == "<<ITEMTABLE>>");
            if (elements.Any())
            {
                // One table is built and a deep clone is inserted at each placeholder, since a
                // single element cannot have two parents.
                Table t = GetItemsTable(workOrder);
                foreach (var element in elements)
                {
                    // The placeholder text in the paragraph's last run is blanked, and the items
                    // table is inserted right after the paragraph.
                    Run r = element.Elements<Run>().Last();

                    r.Elements<Text>().First().Text = "";

                    element.InsertAfterSelf(t.CloneNode(true));

                }

            }
        }

        /// <summary>
        /// Joins Address1 and Address2 (each only when non-blank) and "City,State Zip" with
        /// Environment.NewLine. E.g. "12 Main St" plus Springfield, IL and 62701 gives two lines
        /// ending in "Springfield,IL 62701". A null address gives an empty string.
        /// </summary>
        static string MakeFullAddressString(Address address)
        {
            string completeAddress = string.Empty;
            if (address != null)
            {
                StringBuilder sb = new StringBuilder();
                if (!string.IsNullOrWhiteSpace(address.Address1))
                {
                    sb.AppendLine(address.Address1.Trim());
                }
                if (!string.IsNullOrWhiteSpace(address.Address2))
                {
                    sb.AppendLine(address.Address2.Trim());
                }
                sb.Append(string.Format("{0},{1} {2}", address.AddressCity.Trim(), address.AddressState.Trim(), address.AddressZip.Trim()));
                completeAddress = sb.ToString();
            }
            return completeAddress;
        }

        static void ReplaceFields(ReplaceFieldsDictionary fields, WordprocessingDocument doc)
        {
            // Each key-value pair is applied once, in the dictionary's enumeration order.
            for (int i = 0; i < fields.Count; i++)
            {
                ReplaceElements(doc, fields.ElementAt(i).Key, fields.ElementAt(i).Value);
            }
        }

        static void ReplaceElements(WordprocessingDocument doc, string elementPlaceholder, string replacementText)
        {
            // ToList fixes the set of matching Text nodes before any run is edited. A token
            // matches only when it lies wholly inside one Text node.
            foreach (var text in doc.MainDocumentPart.Document.Body.Descendants<Text>().Where(n => n.Text.Contains(elementPlaceholder)).ToList())
            {
                // An empty value removes only the placeholder and keeps any other text next to it.
                if (replacementText == string.Empty)
                {
                    text.Text = text.Text.Replace(elementPlaceholder, string.Empty);
                }
                else if (replacementText.Contains(Environment.NewLine))
                {
                    // For a Text node "Addr: <<CADDRESS>> end" and a two-line value, the run
                    // receives "Addr: ", the first line, a Break, the second line and " end", and
                    // then the original node is removed. Preserve keeps the spaces at the edges of
                    // the before and after text.
                    Text elementToReplaceWith = text;
                    Run r = elementToReplaceWith.Parent as Run;
                    // When the Text node is not directly inside a Run, nothing is changed for it.
                    if (r != null)
                    {
                        int index = elementToReplaceWith.Text.IndexOf(elementPlaceholder, StringComparison.Ordinal);
                        string before = elementToReplaceWith.Text.Substring(0, index);
                        string after = elementToReplaceWith.Text.Substring(index + elementPlaceholder.Length);
                        r.InsertBefore(new Text(before) { Space = SpaceProcessingModeValues.Preserve }, elementToReplaceWith);
                        var lines =
                            replacementText.Split(Environment.NewLine.ToCharArray(),
                                StringSplitOptions.RemoveEmptyEntries);
                        foreach (string line in lines)
                        {
                            r.InsertBefore(new Text(line), elementToReplaceWith);
                            if ((Array.IndexOf(lines, line) < lines.Length - 1))
                            {
                                r.InsertBefore(new Break(), elementToReplaceWith);
                            }
                        }
                        r.InsertBefore(new Text(after) { Space = SpaceProcessingModeValues.Preserve }, elementToReplaceWith);
                        r.RemoveChild(elementToReplaceWith);
                    }
                }
                else
                {
                    // Single-line values replace every occurrence of the token within the node.
                    text.Text = text.Text.Replace(elementPlaceholder, replacementText);
                }
            }
        }
    }
}
