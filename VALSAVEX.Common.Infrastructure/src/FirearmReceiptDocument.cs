/*
 * Builds a transaction receipt as a Word file by copying a template from a store-configured
 * folder, filling placeholder text with customer, employee, register and transaction values, then
 * inserting a generated items table and opening the result. CreateAndPreview drives the flow: it
 * collects the field values, picks an unused output path through MakeOutputFilepath, copies the
 * template, runs ReplaceFields before ReplaceItemsTable on the open document, and then hands the
 * file to ProcessHelper. BasePath stores its folder in _basePath on first read, so FileFolder,
 * FilepathTemplate and output paths are all built from that folder. GetItemsTable builds every row
 * through AppendRow, grouping purchases and returns by UPC.
 */
using TALLARIO.DataLayer;
using TALLARIO.DataLayer.Interfaces;
using Axis.Shared.Common.Helpers;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Microsoft.Practices.ServiceLocation;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace VALSAVEX.Common.Infrastructure
{
    public class FirearmReceiptDocument
    {
        /// <summary>
        /// Stays null until BasePath is first read; after that it holds the resolved folder, and
        /// the database and disk are not checked again.
        /// </summary>
        private string _basePath;
        public string BasePath
        {
            get
            {
                //use the settings in the dbo.CompanyStore table where the store is the installed store, with fallback to user's "Documents" folder
                if (this._basePath == null)
                {
                    // Only the first installed store's BasePath is used. An empty value leaves
                    // _basePath null, and Directory.Exists(null) returns false, so the check below
                    // falls back to the Documents folder.
                    using (var entities = new TALLARIOEntities())
                    {
                        var foundPath = entities.CompanyStores.Where(n => n.IsInstalledStore).Select(n => n.BasePath).FirstOrDefault();
                        if (string.IsNullOrEmpty(foundPath) == false)
                        {
                            this._basePath = foundPath;
                        }
                    }

                    // This runs whether or not the database supplied a path, so a configured
                    // folder that does not exist on this machine is replaced by the user's
                    // Documents folder.
                    if (Directory.Exists(this._basePath) == false)
                    {
                        this._basePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    }
                }

                return this._basePath;
            }
        }
        /// <summary>
        /// The result ends in a backslash. For example, a base of "X:\Data" gives
        /// "X:\Data\firearmreceipt\", and the template and all generated receipts live there.
        /// </summary>
        public string FileFolder { get { return Path.Combine(BasePath, SubFolder + @"\"); } }
        public static string FilenameTemplate { get { return "TemplateFirearmReceipt.docx"; } }
        public static string SubFolder { get { return "firearmreceipt"; } }
        public string FilepathTemplate { get { return Path.Combine(FileFolder, FirearmReceiptDocument.FilenameTemplate); } }

        /// <summary>
        /// Each run of consecutive invalid file-name characters becomes one underscore, so "a:/b"
        /// becomes "a_b". It is applied to the bare file name before the folder is joined, so the
        /// folder's separators are kept.
        /// </summary>
        private static string MakeValidFileName(string name)
        {
            var invalidChars = Regex.Escape(new string(Path.GetInvalidFileNameChars()));
            var invalidReStr = string.Format(@"[{0}]+", invalidChars);

            return Regex.Replace(name, invalidReStr, "_");
        }
        public string MakeOutputFilepath(DateTime dateTime, long inventoryNumber, string customerFirstName, string customerLastName)
        {
            // Tries the plain name first, then adds "_1", "_2" and so on until no file exists. For
            // example, number 42 with names "A" and "B" gives "{date}_42_A_B.docx", then
            // "{date}_42_A_B_1.docx". A null name throws on Trim.
            var i = 1;
            var innerIndex = string.Empty;
            var filename = string.Empty;

            do
            {
                filename = string.Format("{0:yyyyMMdd}_{1}_{2}_{3}{4}.docx", dateTime, inventoryNumber, customerFirstName.Trim(), customerLastName.Trim(), innerIndex);
                filename = Path.Combine(this.FileFolder, FirearmReceiptDocument.MakeValidFileName(filename));

                if (File.Exists(filename))
                {
                    innerIndex = "_" + i;
                    i += 1;
                }
                else break;
            } while (true);

            return filename;
        }

        public void CreateAndPreview(Transaction transaction)
        {
            // Used only for the date in the output file name; the <<DATE>> field shows the
            // transaction's own timestamp.
            var now = DateTime.Now;
            // Keys are the placeholder tokens exactly as they appear in the template text, and
            // values are the text that replaces them.
            var fields = new ReplaceFieldsDictionary();

            var customer = transaction.Customer;
            var first = customer.FirstName.Trim();
            var last = customer.LastName.Trim();
            fields.Add("<<NAME>>", first + " " + last);

            // Uses the preferred address, or else the first linked address. When neither exists,
            // MakeFullAddressString returns an empty string.
            var address = customer.PreferredAddress ?? customer.CustomerXAddresses.Select(n => n.Address).FirstOrDefault();
            var fullAddress = FirearmReceiptDocument.MakeFullAddressString(address);
            fields.Add("<<ADDRESS>>", fullAddress);

            var phone = customer.PreferredPhone ?? customer.CustomerXPhones.Select(n => n.Phone).FirstOrDefault();
            // A missing phone or phone number leaves the placeholder replaced by an empty string
            // rather than left in the document.
            fields.Add("<<PHONE>>", phone?.PhoneNumber ?? string.Empty);

            var email = customer.PreferredEmail ?? customer.CustomerXEmails.Select(n => n.Email).FirstOrDefault();
            fields.Add("<<EMAIL>>", email?.EmailAddr ?? string.Empty);

            fields.Add("<<DATE>>", transaction.TransTimeStamp.ToString());

            // Renders the first name plus the last initial: "Kim" and "Ross" give "Kim R.". An
            // empty last name gives "Kim ." because Take(1) yields nothing.
            var employee = transaction.Employee.FirstName.Trim() + " " + new string(transaction.Employee.LastName.Take(1).ToArray()) + ".";
            fields.Add("<<EMPLOYEE>>", employee);

            using (var entities = new TALLARIOEntities())
            {
                // Maps the machine that last updated the transaction to its display name through
                // an active mapping in the same company and store. Without a match, the raw
                // machine name is used.
                var logicalMachineName = entities.PhysicalMachineMappings
                    .Where(pmm => pmm.CompanyID == transaction.CompanyID && pmm.StoreID == transaction.StoreID && pmm.Active)
                    .Where(pmm => pmm.SystemEnvironmentMachineName == transaction.UpdateMachineName)
                    .Select(pmm => pmm.LogicalMachineName)
                    .FirstOrDefault();

                fields.Add("<<REGISTER>>", logicalMachineName ?? transaction.UpdateMachineName);
            }

            fields.Add("<<TRANSACTIONNUMBER>>", transaction.TransactionID.ToString());
            fields.Add("<<STORENUMBER>>", transaction.StoreID.ToString());

            //Copy over the template and insert the data in our fields
            var filepathNewFile = this.MakeOutputFilepath(now, transaction.TransactionID, first, last);
            // The template must already exist in FileFolder, or File.Copy throws before any
            // document work starts.
            File.Copy(this.FilepathTemplate, filepathNewFile, overwrite: true);

            // Disposing the editable document at the end of the using block writes the changes
            // back to the copied file.
            using (var docContents = WordprocessingDocument.Open(filepathNewFile, isEditable: true))
            {
                //We do field substitution here BEFORE we add the products. That keeps a simple text search from rewriting/replacing our table rows.
                this.ReplaceFields(fields, docContents);
                this.ReplaceItemsTable(transaction, docContents);
            }

            // Called only after the using block has closed the document, so the viewer opens the
            // saved file.
            ServiceLocator.Current.GetInstance<ProcessHelper>().OpenDocument(filepathNewFile, "open");
        }

        /// <summary>
        /// Each string becomes one cell with one paragraph. Non-bold rows right-align the cells at
        /// positions 2 to 4, and total lines bold position 3. The position is found with IndexOf,
        /// which returns the first cell whose text is equal, so a cell is styled by where its text
        /// first appears in the row.
        /// </summary>
        private void AppendRow(Table t, List<string> cells, bool bold = false, bool isTotalLine = false)
        {
            var tableRow = new TableRow();
            cells.ForEach(colText =>
            {
                var cell = new TableCell();

                var paragraph = new Paragraph();
                if (bold == false)
                {
                    if (cells.IndexOf(colText) == 2 || cells.IndexOf(colText) == 3 || cells.IndexOf(colText) == 4)
                    {
                        paragraph.ParagraphProperties = new ParagraphProperties(new Justification() { Val = JustificationValues.End });
                    }
                }

                var contents = new Run();
                if (bold || (isTotalLine && cells.IndexOf(colText) == 3))
                {
                    var runProperties = new RunProperties();
                    runProperties.Append(new Bold());
                    contents.RunProperties = runProperties;
                }

                //Accommodate potential line breaks in the column
                if (colText.Contains(Environment.NewLine))
                {
                    // The split is on the separate CR and LF characters and drops empty entries,
                    // so blank lines disappear. The lines are joined by Break elements with none
                    // after the last; that check also uses the first matching line's position.
                    var lines = colText.Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    foreach (var line in lines)
                    {
                        contents.AppendChild(new Text(line));
                        if (Array.IndexOf(lines, line) < lines.Length - 1)
                        {
                            contents.AppendChild(new Break());
                        }
                    }
                }
                else
                {
                    contents.Append(new Text() { Text = colText });
                }
                paragraph.Append(contents);
                cell.Append(paragraph);
                tableRow.Append(cell);
            });
            t.Append(tableRow);
        }
        /// <summary>
        /// The header is passed as bold, so every header cell is bold and none takes the right
        /// alignment that AppendRow gives to non-bold rows.
        /// </summary>
        private void AppendHeaderRow(Table t)
        {
            var tableRow = new TableRow();
            var headerContents = new List<string>() { "UPC", "Description", "Sale Price", "Qty", "Ext. Price" };

            AppendRow(t, headerContents, bold: true, isTotalLine: false);
        }

        /// <summary>
        /// Builds a single-line bordered table at full page width. A Pct width is measured in
        /// fiftieths of a percent, so 5000 means 100%. The rows come in fixed order: header, each
        /// kind of detail, totals, a spacer, then payments.
        /// </summary>
        private Table GetItemsTable(Transaction transaction)
        {
            var table = new Table();
            table.AppendChild(new TableProperties()
            {
                TableBorders = new TableBorders()
                {
                    TopBorder = new TopBorder() { Val = new EnumValue<BorderValues>(BorderValues.Single), Size = 1 },
                    BottomBorder = new BottomBorder() { Val = new EnumValue<BorderValues>(BorderValues.Single), Size = 1 },
                    LeftBorder = new LeftBorder() { Val = new EnumValue<BorderValues>(BorderValues.Single), Size = 1 },
                    RightBorder = new RightBorder() { Val = new EnumValue<BorderValues>(BorderValues.Single), Size = 1 },
                    InsideHorizontalBorder = new InsideHorizontalBorder() { Val = new EnumValue<BorderValues>(BorderValues.Single), Size = 1 },
                    InsideVerticalBorder = new InsideVerticalBorder() { Val = new EnumValue<BorderValues>(BorderValues.Single), Size = 1 },
                },
                TableWidth = new TableWidth() { Type = TableWidthUnitValues.Pct, Width = 5000.ToString() }
            });
            // The header must be appended first so that it sits above all item rows.
            this.AppendHeaderRow(table);

            //PURCHASES
            foreach (var product in transaction.TransactionDetails.Where(n => n.Active && n.ProductPurchase != null).Select(n => n.ProductPurchase).Where(n => n.Active).GroupBy(pp => pp.Product.ProductUPC).Select(g => new List<string>()
            {
                g.Key,
                string.IsNullOrEmpty(g.FirstOrDefault().ProductDescription) ? g.FirstOrDefault().Product.ProductDescription : g.FirstOrDefault().ProductDescription,
                g.FirstOrDefault().PriceCharged.ToString("C"),
                g.Count().ToString(),
                (g.Count() * g.FirstOrDefault().PriceCharged).ToString("C")
            }))
            {
                // Active purchases are grouped by UPC, and each row takes its price and
                // description from the first item in the group. The item description falls back to
                // the product's description when empty. For example, three purchases at 4.00 give
                // a quantity of "3" and an extended price of 12.00.
                AppendRow(table, product);
            }

            //RETURNS
            foreach (var productReturn in transaction.TransactionDetails.Where(n => n.Active && n.ProductReturn != null).Select(n => n.ProductReturn).Where(n => n.Active).GroupBy(pr => pr.Product.ProductUPC).Select(g => new List<string>()
            {
                g.Key,
                g.FirstOrDefault().TransDetInfoDescription,
                (g.FirstOrDefault().ReturnAmount * 1.0M).ToString("C"),
                (-g.Count()).ToString(),
                ((-g.Count()) * g.FirstOrDefault().ReturnAmount).ToString("C")
            }))
            {
                // Returns are grouped like purchases but shown with a negative quantity: two
                // returns at 10.00 give "-2" and an extended amount of -20.00 before currency
                // formatting.
                AppendRow(table, productReturn);
            }

            //REPAIRS
            foreach (var woPayment in transaction.TransactionDetails.Where(n => n.Active && n.WorkOrderPayment != null).Select(n => n.WorkOrderPayment).Where(n => n.Active).Select(woPayment => new List<string>()
            {
                woPayment.TransDetInfoProductUPC,
                woPayment.TransDetInfoDescription,
                woPayment.TransDetInfoPriceCharged.ToString("C"),
                woPayment.TransDetInfoQuantity.ToString(),
                woPayment.TransDetInfoExtension.ToString("C")
            }))
            {
                // Repair payments, like the special order, layaway, account and inbound firearm
                // rows below, are not grouped. Each active record gets its own row from its own
                // price, quantity and extension fields.
                AppendRow(table, woPayment);
            }

            //SPECIAL ORDERS
            foreach (var soPayment in transaction.TransactionDetails.Where(n => n.Active && n.SpecialOrderPayment != null).Select(n => n.SpecialOrderPayment).Where(n => n.Active).Select(soPayment => new List<string>()
            {
                soPayment.TransDetInfoProductUPC,
                soPayment.TransDetInfoDescription,
                soPayment.TransDetInfoPriceCharged.ToString("C"),
                soPayment.TransDetInfoQuantity.ToString(),
                soPayment.TransDetInfoExtension.ToString("C")
            }))
            {
                AppendRow(table, soPayment);
            }

            //LAYAWAYS
            foreach (var layawayPayment in transaction.TransactionDetails.Where(n => n.Active && n.LayawayPayment != null).Select(n => n.LayawayPayment).Where(n => n.Active).Select(layawayPayment => new List<string>()
            {
                layawayPayment.TransDetInfoProductUPC,
                layawayPayment.TransDetInfoDescription,
                layawayPayment.TransDetInfoPriceCharged.ToString("C"),
                layawayPayment.TransDetInfoQuantity.ToString(),
                layawayPayment.TransDetInfoExtension.ToString("C")
            }))
            {
                AppendRow(table, layawayPayment);
            }

            //ACCOUNTS
            foreach (var accountPayment in transaction.TransactionDetails.Where(n => n.Active && n.AccountPayment != null).Select(n => n.AccountPayment).Where(n => n.Active).Select(n => n as ITransactionDetailInformation).Select(accountPayment => new List<string>()
            {
                accountPayment.TransDetInfoProductUPC,
                accountPayment.TransDetInfoDescription,
                accountPayment.TransDetInfoPriceCharged.ToString("C"),
                accountPayment.TransDetInfoQuantity.ToString(),
                accountPayment.TransDetInfoExtension.ToString("C")
            }))
            {
                // Account payments are read through the ITransactionDetailInformation interface,
                // so the same five fields fill the row.
                AppendRow(table, accountPayment);
            }

            //FIREARMS (Inbound)
            foreach (var inboundFirearm in transaction.TransactionDetails.Where(n => n.Active && n.InboundFirearm != null).Select(n => n.InboundFirearm).Where(n => n.Active).Select(inboundFirearm => new List<string>()
            {
                inboundFirearm.TransDetInfoProductUPC,
                inboundFirearm.TransDetInfoDescription,
                inboundFirearm.TransDetInfoPriceCharged.ToString("C"),
                inboundFirearm.TransDetInfoQuantity.ToString(),
                inboundFirearm.TransDetInfoExtension.ToString("C")
            }))
            {
                AppendRow(table, inboundFirearm);
            }

            //FIREARMS (Outbound)
            foreach (var firearm in transaction.TransactionDetails.Where(n => n.Active && n.OutboundFirearm != null).Select(n => n.OutboundFirearm).Where(n => n.Active).Select(outboundFirearm => new { outboundFirearm, firearmInventory = outboundFirearm.FirearmInventory }).Select(a =>
            {
                var rowContents = new List<string>();

                rowContents.Add(a.outboundFirearm.TransDetInfoProductUPC);
                // The \r\n separators let AppendRow split this cell into three lines: the
                // description, the log and serial numbers, and the caliber with barrel length.
                rowContents.Add($"{a.firearmInventory.Description}\r\nLog# {a.firearmInventory.InvNbr}  Serial # {a.firearmInventory.SerialNumber}\r\n{a.firearmInventory.GaugeCaliber}, {a.firearmInventory.BarrelLength}");
                rowContents.Add(a.outboundFirearm.TransDetInfoPriceCharged.ToString("C"));
                rowContents.Add(a.outboundFirearm.TransDetInfoQuantity.ToString());
                rowContents.Add(a.outboundFirearm.TransDetInfoExtension.ToString("C"));

                return rowContents;
            }))
            {
                // Outbound firearm rows take the UPC and amounts from the detail record but the
                // description from the linked inventory item.
                AppendRow(table, firearm);
            }

            //Subtotal, Tax, Total
            var subtotalLine = new List<string>() { "", "", "", "Subtotal:", transaction.SubTotal.ToString("C") };
            // Total lines leave the first three cells empty, bold the label at position 3 and
            // right-align the amount at position 4.
            AppendRow(table, subtotalLine, false, isTotalLine: true);

            var taxLine = new List<string>() { "", "", "", "Tax:", transaction.Tax.ToString("C") };
            AppendRow(table, taxLine, false, isTotalLine: true);

            var totalLine = new List<string>() { "", "", "", "Total:", transaction.Total.ToString("C") };
            AppendRow(table, totalLine, false, isTotalLine: true);

            //Blank space before the payments
            var blankPaymentRow = Enumerable.Repeat<string>("", 5).ToList();
            // An all-empty row separates the totals from the payment lines; empty cells get no
            // alignment because IndexOf finds position 0 for each of them.
            AppendRow(table, blankPaymentRow, false, isTotalLine: false);

            //Payments
            var paymentRow = Enumerable.Repeat<string>("", 5).ToList();
            // The same list is reused for each payment. This is harmless because AppendRow copies
            // each string into new Text elements, so later edits do not change rows already
            // appended.
            foreach (var paymentDetail in transaction.TransactionPaymentDetails.Where(n => n.Active))
            {
                paymentRow[3] = paymentDetail.PaymentType.PmntType + ":";
                paymentRow[4] = paymentDetail.PaymentAmount.ToString("C");

                AppendRow(table, paymentRow, false, isTotalLine: true);
            }

            return table;
        }
        private void ReplaceItemsTable(Transaction transaction, WordprocessingDocument doc)
        {
            // Only top-level body elements whose entire text equals "<<ITEMTABLE>>" match, so the
            // placeholder must sit alone in its paragraph. Its first run's text is cleared, and
            // a copy of the table is inserted right after that paragraph.
            var itemTableElements = doc.MainDocumentPart.Document.Body.Where(n => n.InnerText == "<<ITEMTABLE>>");

            // The table is built once and then cloned for each placeholder, because an element can
            // have only one parent in the document tree.
            if (itemTableElements.Any())
            {
                var itemTable = this.GetItemsTable(transaction);
                foreach (var element in itemTableElements)
                {
                    // Only the first Text of the first run is cleared, leaving the empty paragraph
                    // as the anchor the table follows.
                    var run = element.Elements<Run>().First();
                    var text = run.Elements<Text>().First();
                    text.Text = "";

                    element.InsertAfterSelf(itemTable.CloneNode(true));
                }
            }
        }

        /// <summary>
        /// Returns an empty string for a null address. Otherwise the non-blank street lines come
        /// first, each ended with a new line, then a city, state and zip line. For example, "A1",
        /// "C", "S" and "Z" give "A1", a new line, then "C, S Z". A null city, state or zip throws
        /// on Trim.
        /// </summary>
        private static string MakeFullAddressString(Address address)
        {
            var fullAddress = string.Empty;
            if (address != null)
            {
                //Concatenate the street address
                var sbAddress = new StringBuilder();
                if (string.IsNullOrWhiteSpace(address.Address1) == false)
                {
                    sbAddress.AppendLine(address.Address1.Trim());
                }

                if (string.IsNullOrWhiteSpace(address.Address2) == false)
                {
                    sbAddress.AppendLine(address.Address2.Trim());
                }

                sbAddress.Append(string.Format("{0}, {1} {2}", address.AddressCity.Trim(), address.AddressState.Trim(), address.AddressZip.Trim()));

                fullAddress = sbAddress.ToString();
            }

            return fullAddress;
        }

        private void ReplaceFields(ReplaceFieldsDictionary fields, WordprocessingDocument doc)
        {
            // Fields are applied one at a time in the dictionary's enumeration order, and each
            // pass rescans the whole body. A replacement value that contains a placeholder handled
            // later would itself be replaced.
            for (int i = 0; i < fields.Count; i++)
            {
                this.ReplaceElements(doc, fields.ElementAt(i).Key, fields.ElementAt(i).Value);
            }
        }
        private void ReplaceElements(WordprocessingDocument doc, string elementPlaceholder, string replacementText)
        {
            // A placeholder is found only when it sits wholly inside a single Text element. The
            // matches are copied into a list first because the loop inserts and removes elements
            // in the tree it is walking.
            foreach (var text in doc.MainDocumentPart.Document.Body.Descendants<Text>().Where(n => n.Text.Contains(elementPlaceholder)).ToList())
            {
                // For multi-line values the Text element is rebuilt in its place as lines with
                // breaks, keeping any other text it held around the placeholder.
                if (replacementText.Contains(Environment.NewLine))
                {
                    //Has a new-line
                    var t = text;
                    var r = t.Parent as Run;

                    // Surrounding text is kept: "Addr: <<ADDRESS>>" with a two-line value becomes
                    // "Addr: A1", a Break, then "C, S Z". Blank lines are dropped by the split.
                    var lines = t.Text.Replace(elementPlaceholder, replacementText).Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    foreach (var line in lines)
                    {
                        t.InsertBeforeSelf(new Text(line));
                        if (Array.IndexOf(lines, line) < lines.Length - 1)
                        {
                            t.InsertBeforeSelf(new Break());
                        }
                    }
                    // The original Text is removed only after its replacement lines and breaks
                    // have been inserted before it, so they take its place in the run.
                    r.RemoveChild(t);
                }
                else
                {
                    //Normal case
                    text.Text = text.Text.Replace(elementPlaceholder, replacementText);
                }
            }
        }
    }
}
