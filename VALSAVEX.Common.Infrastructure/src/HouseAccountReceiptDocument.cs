/*
 * Builds a Word receipt for one transaction by copying a .docx template into a receipt folder,
 * filling in the copy, and then handing it to ProcessHelper.OpenDocument. CreateAndPreview first
 * gathers customer, store, register, employee and balance text into a dictionary keyed by
 * placeholder. It then picks an output name that does not collide with an existing file, copies
 * the template to it and edits the copy. ReplaceFields swaps each <<...>> placeholder found inside
 * Text elements, turning multi-line values into text joined by line breaks, and ReplaceItemsTable
 * inserts a table from GetItemsTable after each top-level paragraph whose whole text is
 * <<ITEMTABLE>>. GetItemsTable builds that table through AppendRow in a fixed order: header, item
 * sections, totals, then payments. BasePath is looked up once per instance and cached, and the
 * template must already sit in the same folder the receipts are written to.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using TALLARIO.DataLayer;
using Dortador.Common.Deployer.Database;
using Axis.Shared.Common.Helpers;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Microsoft.Practices.ServiceLocation;

namespace VALSAVEX.Common.Infrastructure
{
    /// <summary>
    /// Class used to create a House Account Receipt docx file and to preview it.
    /// Used by household account payment.
    /// </summary>
    public class HouseAccountReceiptDocument
    {
        /// <summary>
        /// Caches the folder chosen by BasePath. Null means it is not resolved yet, so the lookup
        /// runs only on the first read for each instance.
        /// </summary>
        private string _basePath;

        public string BasePath {
            get {
                // Resolution order is the BasePath of the first store flagged IsInstalledStore, or
                // else the user's Personal folder when that value is missing or names no existing
                // directory.
                if (this._basePath == null)
                {
                    // This context is used only for this query and is disposed before the
                    // directory check runs.
                    using (TALLARIOEntities entities = new TALLARIOEntities())
                    {
                        string fileFolder =
                            (from n in entities.CompanyStores where n.IsInstalledStore select n.BasePath)
                                .FirstOrDefault();
                        // An empty or null value leaves _basePath null, which sends it to the
                        // fallback below.
                        if (!string.IsNullOrEmpty(fileFolder))
                        {
                            this._basePath = fileFolder;
                        }
                    }
                    // Directory.Exists returns false for null, so this one check covers both "no
                    // installed store value" and "configured folder does not exist".
                    if (!Directory.Exists(this._basePath))
                    {
                        // Nothing in this class creates the houseaccountreceipt subfolder, so it
                        // must already exist under whichever base is chosen for the template copy
                        // to succeed.
                        this._basePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    }
                }
                // Once set, the value is never refreshed, so a BasePath changed in the database is
                // only seen by a new instance.
                return this._basePath;
            }
        }
        public string FileFolder
        {
            // Receipts and the template share this folder, which is BasePath plus
            // "houseaccountreceipt" with a trailing backslash. For example, base X gives
            // X\houseaccountreceipt\.
            get { return Path.Combine(BasePath, SubFolder + @"\"); }
        }

        /// <summary>
        /// The template name is fixed. FilepathTemplate looks for it in FileFolder, and the
        /// File.Copy in CreateAndPreview fails if it is absent there.
        /// </summary>
        public static string FilenameTemplate { get { return "TemplateHouseAccount.docx"; } }

        public static string SubFolder { get { return "houseaccountreceipt"; } }

        public string FilepathTemplate
        {
            get { return Path.Combine(FileFolder, FilenameTemplate); }
        }
        

        /// <summary>
        /// Used to replace the characters that are not allowed in a file name with underscores.
        /// </summary>
        /// <param name="name">any name</param>
        /// <returns>validated filename</returns>
        private static string MakeValidFileName(string name)
        {
            // Regex.Escape makes characters such as the backslash and white space among the
            // invalid file-name characters count as literals inside the character class built on
            // the next line.
            string invalidChars = Regex.Escape(new string(Path.GetInvalidFileNameChars()));
            // The "+" collapses each run of invalid characters into one underscore, so "a<>b"
            // becomes "a_b".
            string invalidReStr = String.Format(@"[{0}]+", invalidChars);
            // Only a bare file name should be passed in, because a path separator is itself
            // invalid and would be replaced.
            return Regex.Replace(name, invalidReStr, "_");
        }
        /// <summary>
        /// Used to find a valid filename counting up from 1 until we find a filename that does not exist yet.
        /// </summary>
        /// <param name="dateTime">date/time --> for yyyyMMdd</param>
        /// <param name="transactionNumber">transaction number</param>
        /// <param name="customerFirstName">customer's first name</param>
        /// <param name="customerLastName">customer's last name</param>
        /// <returns>filepath witth validated/sanitized file name</returns>
        public string MakeOutputFilepath(DateTime dateTime, long transactionNumber, string customerFirstName, string customerLastName)
        {
            // This is the suffix counter. The first attempt has no suffix, and later attempts use
            // "_1", "_2" and so on.
            int prefixSequenceInt = 1;
            string workingPrefix = string.Empty;
            string fulloutputPath = string.Empty;
            while (true)
            {
                // For transaction 1042 and the names "First" "Last", this tries
                // {yyyyMMdd}_1042_First_Last.docx, then {yyyyMMdd}_1042_First_Last_1.docx, then
                // _2. The suffix sits just before the extension.
                fulloutputPath = string.Format("{0:yyyyMMdd}_{1}_{2}_{3}{4}.docx", dateTime, transactionNumber, customerFirstName.Trim(), customerLastName.Trim(), workingPrefix);
                // Sanitising runs on the name alone, before it is joined with FileFolder, so the
                // folder's own backslashes survive.
                fulloutputPath = Path.Combine(this.FileFolder, MakeValidFileName(fulloutputPath));
                // The loop ends only when a name with no existing file is found.
                if (!File.Exists(fulloutputPath))
                {
                    break;
                }
                else
                {
                    // The suffix takes the current counter value, and the counter then advances
                    // for the next attempt.
                    workingPrefix = "_" + prefixSequenceInt;
                    prefixSequenceInt++;
                } 
            }
            
            // Returns a full path inside FileFolder whose file does not exist yet;
            // CreateAndPreview creates it by copying the template there.
            return fulloutputPath;
        }

        /// <summary>
        /// Using HouseAccountReplaceFieldsDictionary & doc template file, generate receipt for a household account payment.
        /// </summary>
        /// <param name="transaction">transaction to generate receipt for</param>
        public void CreateAndPreview(Transaction transaction)
        {
            // The time is taken once and used only for the date part of the output file name.
            // <<TRANSACTIONDATE>> comes from TransTimeStamp instead.
            DateTime dateTime = DateTime.Now;

            // Keys are the literal placeholders as written in the template, angle brackets
            // included. Each key/value pair becomes one ReplaceElements pass over the document
            // body.
            HouseAccountReplaceFieldsDictionary fields = new HouseAccountReplaceFieldsDictionary();

            #region customer-based fields
            Customer customer = transaction.Customer;

            // customer-based fields
            string customerFirstName = customer.FirstName.Trim();
            // The trimmed names are used both for <<NAME>>, joined by one space, and for the
            // output file name.
            string customerLastName = customer.LastName.Trim();

            fields.Add("<<NAME>>", customerFirstName + " " + customerLastName);

            // When no preferred address is set, this falls back to the first linked address. If
            // both are null, MakeFullAddressString yields an empty string.
            Address customerPrefAddress = customer.PreferredAddress ??
                                          customer.CustomerXAddresses.Select(n => n.Address).FirstOrDefault();
            // The result can span several lines. ReplaceElements later turns those lines into text
            // separated by breaks.
            string customerPrefAddressFull = MakeFullAddressString(customerPrefAddress);
            fields.Add("<<CADDRESS>>", customerPrefAddressFull);

            // Each typed address is the first linked one whose AddressType equals exactly "Home",
            // "Business", "Other" or "P.O. Box". String.Equals compares ordinally, so case
            // matters.
            string customerResAddressFull = MakeFullAddressString(customer.CustomerXAddresses.Select(n => n.Address).FirstOrDefault(n => n.AddressType.Equals("Home")));
            fields.Add("<<CADDRESSH>>", customerResAddressFull ?? string.Empty);

            string customerBusAddressFull = MakeFullAddressString(customer.CustomerXAddresses.Select(n => n.Address).FirstOrDefault(n => n.AddressType.Equals("Business")));
            fields.Add("<<CADDRESSB>>", customerBusAddressFull ?? string.Empty);
            
            string customerOtherAddressFull = MakeFullAddressString(customer.CustomerXAddresses.Select(n => n.Address).FirstOrDefault(n => n.AddressType.Equals("Other")));
            fields.Add("<<CADDRESSO>>", customerOtherAddressFull ?? string.Empty);

            string customerPOAddressFull = MakeFullAddressString(customer.CustomerXAddresses.Select(n => n.Address).FirstOrDefault(n => n.AddressType.Equals("P.O. Box")));
            fields.Add("<<CADDRESSP>>", customerPOAddressFull ?? string.Empty);

            string customerCompanyName = customer.CompanyName;
            fields.Add("<<COMPANY>>", customerCompanyName ?? string.Empty);

            Phone customerPrefPhone = customer.PreferredPhone ??
                                      customer.CustomerXPhones.Select(n => n.Phone).FirstOrDefault();
            // Convert.ToInt64 turns the stored digits into a number so the custom format can add
            // punctuation. For example, 5551234567 becomes (555)123-4567, and any digits beyond
            // ten go into the leading group, so 15551234567 becomes (1555)123-4567.
            fields.Add("<<PHONE>>", customerPrefPhone == null ? string.Empty : string.Format("{0:(000)000-0000}", Convert.ToInt64(customerPrefPhone.PhoneNumber)));

            // Email follows the same preferred-then-first rule as address and phone. A customer
            // with no email leaves the field empty.
            Email customerPrefEmail = customer.PreferredEmail ??
                                      customer.CustomerXEmails.Select(n => n.Email).FirstOrDefault();
            fields.Add("<<EMAIL>>", customerPrefEmail == null ? string.Empty : customerPrefEmail.EmailAddr);

            string notes = customer.Note;
            fields.Add("<<NOTES>>", notes ?? string.Empty);
            #endregion

            #region transaction-based fields
            // TRANSACTION-BASED FIELDS
            fields.Add("<<TRANSACTIONDATE>>", transaction.TransTimeStamp.ToString());

            // The employee is shown as first name plus last initial, so "First" "Last" gives
            // "First L.". Take(1) on an empty last name yields nothing, which leaves "First .".
            fields.Add("<<EMPLOYEE>>", transaction.Employee.FirstName.Trim() + " " + new string(transaction.Employee.LastName.Take(1).ToArray()) + ".");
            // One context serves the register, store and account lookups, and all of them finish
            // before it is disposed.
            using (TALLARIOEntities db = new TALLARIOEntities())
            {
                // Maps the machine that last updated the transaction to its logical register name,
                // using only active mappings for the same company and store.
                string registerNum =
                    (from pmm in
                            db.PhysicalMachineMappings.Where(
                                pmm =>
                                    pmm.CompanyID == transaction.CompanyID && pmm.StoreID == transaction.StoreID &&
                                    pmm.Active)
                        where pmm.SystemEnvironmentMachineName == transaction.UpdateMachineName
                        select pmm.LogicalMachineName).FirstOrDefault();
                // When no mapping matches, the raw machine name is printed instead.
                fields.Add("<<REGISTER>>", registerNum ?? transaction.UpdateMachineName);

                // The store is matched on company, store ID and Active. The lines after the name
                // fall back to empty text when no store or store phone is found.
                CompanyStore companyStore = db.CompanyStores.FirstOrDefault(cs => cs.CompanyID == transaction.CompanyID && cs.CompanyStoreID == transaction.StoreID && cs.Active);
                fields.Add("<<STORENAME>>", companyStore == null ? string.Empty : companyStore.StoreName );

                // Uses the store's first linked address, formatted like customer addresses, so it
                // may span several lines.
                string companyStoreAddress = companyStore == null ? string.Empty : MakeFullAddressString(companyStore.CompanyStoreXAddresses.Select(n => n.Address).FirstOrDefault());
                fields.Add("<<STOREADDRESS>>", companyStoreAddress);

                Phone companyStorePhone = companyStore == null ? null : companyStore.CompanyStoreXPhones.Select(n => n.Phone).FirstOrDefault();
                fields.Add("<<STOREPHONE>>", companyStorePhone == null ? string.Empty : string.Format("{0:(000)000-0000}", Convert.ToInt64(companyStorePhone.PhoneNumber)));


                Account account = db.Accounts.FirstOrDefault(a => a.CustomerID == transaction.CustomerID && a.Active);

                // The active type-6 payment is looked up here. Its amount is
                // added back to the current balance to show the balance before this payment, for
                // example 150.00 + 50.00 = $200.00. The code dereferences both the account and the
                // payment without a null check, so each must exist.
                TransactionPaymentDetail accountPaymentDetail = transaction.TransactionPaymentDetails.FirstOrDefault(tpd => tpd.PaymentTypeID == 6 && tpd.Active);

                // {0:C} uses the current culture's currency symbol and decimals; under en-US, 200
                // becomes $200.00.
                fields.Add("<<ACCOUNTBAL>>", string.Format("{0:C}", account.CurrentBalance + accountPaymentDetail.PaymentAmount));
            }

            fields.Add("<<TRANSACTIONNUMBER>>", transaction.TransactionID.ToString());

            fields.Add("<<STORENUMBER>>", transaction.StoreID.ToString());

            #endregion
            // Passes the time captured at the start and the already trimmed names, so the file
            // name matches <<NAME>>.
            string fulloutputPath = MakeOutputFilepath(dateTime, transaction.TransactionID, customerFirstName,
                customerLastName);

            // The template itself is never edited; every change goes to this copy. Overwrite is
            // allowed, although the chosen path had no file when MakeOutputFilepath checked it.
            File.Copy(FilepathTemplate, fulloutputPath, true);
            // The copy is opened for editing, and disposing it at the end of the block writes the
            // changes back. This must finish before the file is opened for viewing below.
            using (WordprocessingDocument doc = WordprocessingDocument.Open(fulloutputPath, true))
            {
                
                // Fields are replaced first. "<<ITEMTABLE>>" is not among the dictionary keys, so
                // it survives for ReplaceItemsTable, and the table inserted afterwards is never
                // scanned for placeholders.
                ReplaceFields(fields, doc);
                ReplaceItemsTable(transaction, doc);
            }
            // ProcessHelper is resolved from the service locator, so it must be registered there.
            // It receives the path only after the using block has closed the file.
            ServiceLocator.Current.GetInstance<ProcessHelper>().OpenDocument(fulloutputPath, "open");
        }

        /// <summary>
        /// Method to append a row to the given table, with bolding of text as needed depending on the key text in the columns being
        /// added.
        /// </summary>
        /// <param name="t">table to append to</param>
        /// <param name="cells">cells</param>
        /// <param name="bold">flag whether text should be bolded</param>
        /// <param name="isTotalLine">flag to indicate whether this text is a total line</param>
        /// <param name="isHeader">flag to indicate whether this text is the header</param>
        private void AppendRow( Table t, List<string> cells, bool bold = false, bool isTotalLine = false, bool isHeader = false)
        {
            // Each call adds one row with one cell per entry in cells, in list order. The
            // five-column layout of GetItemsTable relies on every list having five entries.
            TableRow tableRow = new TableRow();

            cells.ForEach(colText =>
            {
                TableCell tableCell = new TableCell();
                // Each cell gets its own properties object with top margin 30 and bottom margin
                // 20, because an OpenXml element can have only one parent.
                TableCellProperties p = new TableCellProperties(
                                     new TableCellMargin(
                                         new BottomMargin { Width = "20" },
                                         new TopMargin { Width = "30" }));
                // Only the header row gets the double top and bottom borders.
                if (isHeader)
                {
                    p.AppendChild<TableCellBorders>(
                            new TableCellBorders
                            {
                                TopBorder = new TopBorder
                                {
                                    Val = new EnumValue<BorderValues>(BorderValues.Double),
                                    Size = 1U
                                },
                                BottomBorder = new BottomBorder
                                {
                                    Val = new EnumValue<BorderValues>(BorderValues.Double),
                                    Size = 1U
                                }
                            }
                        );
                }


                // Add table text
                Paragraph paragraph = new Paragraph();
                // A cell's column comes from cells.IndexOf(colText), which is the first entry with
                // the same text, not the loop position. In a row "", "", "", "Tax:", "$1.00", the
                // blanks all report 0, "Tax:" reports 3 and the amount 4, so the last two are
                // right-aligned. With quantity 1, price and extension text are equal, so both
                // report 2 and stay right-aligned.
                if (!bold) // make sure, for non-bold, that the price and quantity columns are right-aligned
                {
                    if (cells.IndexOf(colText) == 2 || cells.IndexOf(colText) == 3 || cells.IndexOf(colText) == 4)
                    {
                        // Header rows pass bold as true, so their labels keep the default
                        // alignment.
                        paragraph.ParagraphProperties = new ParagraphProperties(
                                                     new Justification { Val = JustificationValues.Right });
                    }
                }

                Run r = new Run();
                // && binds tighter than ||. The run is bold when the whole row is bold, or on a
                // total line in column 3 only, so "Subtotal:" is bold but its amount is not.
                if (bold || isTotalLine && cells.IndexOf(colText) == 3)
                {
                    RunProperties rp =
                    new RunProperties();

                    rp.Append(new Bold());
                    r.RunProperties = rp;
                }

                // Multi-line text, such as serial numbers or firearm details, becomes several Text
                // elements inside one run.
                if (colText.Contains(Environment.NewLine))
                {
                    // Split treats each character of Environment.NewLine as a separator and drops
                    // empty pieces, so blank lines disappear.
                    string[] linesForColText = colText.Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    foreach (string line in linesForColText)
                    {
                        r.AppendChild(new Text(line));
                        // A Break goes between pieces but not after the last, so a two-line value
                        // yields text, break, text.
                        if (Array.IndexOf(linesForColText, line) < linesForColText.Length-1)
                        {
                            r.AppendChild(new Break());
                        }
                        
                    }
                }
                else
                {
                    // Single-line text, including "", gets one Text. An empty cell therefore still
                    // holds a paragraph, which a table cell must contain.
                    r.Append(new Text { Text = colText });
                }

                paragraph.Append(r);

                // The cell properties are appended before the paragraph, as the schema expects.
                tableCell.AppendChild<TableCellProperties>(p);
                tableCell.Append(paragraph);
                tableRow.Append(tableCell);
            });

            t.Append(tableRow);
        }

        /// <summary>
        /// Method to append a header row to a table for the items table.
        /// </summary>
        /// <param name="t">table</param>
        private void AppendHeaderTable(Table t)
        {
            // These five labels fix the column order that every row list follows: UPC,
            // description, price, quantity, extension.
            List<string> headerRowLabels = new List<string>{
                    "UPC", "Description", "Sale Price", "Qty", "Ext. Price"
                };

            // Passing bold and isHeader as true makes every label bold and gives the row its
            // borders.
            AppendRow(t, headerRowLabels, true, false, true);

        }
        /// <summary>
        /// Method to generate an items table for the transaction, this table will be placed in the template document.
        /// </summary>
        /// <param name="transaction">transaction for generating a table of items</param>
        /// <returns>table with list of items, quantities, etc</returns>
        private Table GetItemsTable(Transaction transaction)
        {
            // Create the items table.
            Table table = new Table();
            // Pct widths are in fiftieths of a percent, so 5000 makes the table span the full text
            // width.
            table.AppendChild<TableProperties>(new TableProperties(
                new TableBorders()) { TableWidth = new TableWidth { Type = TableWidthUnitValues.Pct, Width = 5000.ToString() } });
            // Sections follow in a fixed order, each appending its rows after the previous one:
            // purchases, returns, work orders, special orders, layaways, account payments, inbound
            // and outbound firearms, then the summary.
            AppendHeaderTable(table);
            #region purchased
            // Both the detail line and its purchase record must be Active for the purchase to
            // appear.
            var productPurchase = from n in transaction.TransactionDetails
                                  where n.Active && n.ProductPurchase != null
                                  select n.ProductPurchase;

            // Purchases with the same UPC collapse into one row, taking description and price from
            // the group's first item. Three items at 4.00 give quantity 3 and extension $12.00,
            // and a different price on a later item in the group is not shown.
            var productPurchasesGroups =
            from pp in productPurchase
            where pp.Active
            group pp by pp.Product.ProductUPC
            into g
            select new List<string>
                    {
                        // With a serial number, the description is the catalog description plus a
                        // "Serial #" line. Without one, it is the purchase's own description, or
                        // the catalog description when that is empty. AppendRow splits the
                        // embedded \r\n into separate lines when Environment.NewLine is \r\n.
                        g.Key,    // product UPC 
                        string.IsNullOrEmpty(g.FirstOrDefault().SerialNumber) 
                        ?  (string.IsNullOrEmpty(g.FirstOrDefault().ProductDescription) ? 
                            g.FirstOrDefault().Product.ProductDescription : g.FirstOrDefault().ProductDescription)
                        : string.Format("{0}\r\nSerial # {1}", g.FirstOrDefault().Product.ProductDescription, g.FirstOrDefault().SerialNumber),    // product description
                        g.FirstOrDefault().PriceCharged.ToString("C"),          // price 
                        g.Count().ToString(),                // quantity
                        ((decimal)g.Count() * g.FirstOrDefault().PriceCharged).ToString("C") // total price
                    };
            foreach (List<string> productPurchasedGroup in productPurchasesGroups)
            {
                AppendRow(table, productPurchasedGroup);
            }
            #endregion
            #region returned
            var productReturn = from n in transaction.TransactionDetails
                                where n.Active && n.ProductReturn != null
                                select n.ProductReturn;

            // Returns are grouped by UPC the same way and shown with negative values.
            var productReturnGroups =
            from pr in productReturn
            where pr.Active
            group pr by pr.Product.ProductUPC
            into g
            select new List<string>
                    {
                        // Two returns of 10.00 give a price of -10.00 (negated), quantity -2 and
                        // an extension of -20.00, each printed in the culture's negative currency
                        // form.
                        g.Key,    // product UPC 
                        g.FirstOrDefault().TransDetInfoDescription,           // product description
                        (g.FirstOrDefault().ReturnAmount * -1.0M).ToString("C"), // price 
                        (-g.Count()).ToString(),                // quantity
                        ((decimal)(-g.Count()) * g.FirstOrDefault().ReturnAmount).ToString("C") // total price
                    };
            foreach (List<string> productReturnGroup in productReturnGroups)
            {
                AppendRow(table, productReturnGroup);
            }
            #endregion
            #region work order
            var itemWorkOrder = from n in transaction.TransactionDetails
                                where n.Active && n.WorkOrderPayment != null
                                select n.WorkOrderPayment;

            // Work order payments are not grouped. Each gets its own row, filled from its stored
            // TransDetInfo values.
            var itemWorkOrders =
            from woPayment in itemWorkOrder
            where woPayment.Active
            select new List<string>
                    {
                        woPayment.TransDetInfoProductUPC,           // product UPC 
                        woPayment.TransDetInfoDescription,           // product description
                        woPayment.TransDetInfoPriceCharged.ToString("C"),          // price 
                        woPayment.TransDetInfoQuantity.ToString(),                // quantity
                        woPayment.TransDetInfoExtension.ToString("C") // total price
                    };
            foreach (List<string> itemWorkOrderPayment in itemWorkOrders)
            {
                AppendRow(table, itemWorkOrderPayment);
            }
            #endregion
            #region special order
            var itemSpecialOrder = from n in transaction.TransactionDetails
                                   where n.Active && n.SpecialOrderPayment != null
                                   select n.SpecialOrderPayment;

            // Special order payments use the same one-row-per-payment layout as work orders.
            var itemSpecialOrders =
            from soPayment in itemSpecialOrder
            where soPayment.Active
            select new List<string>
                    {
                        soPayment.TransDetInfoProductUPC,           // product UPC 
                        soPayment.TransDetInfoDescription,           // product description
                        soPayment.TransDetInfoPriceCharged.ToString("C"),          // price 
                        soPayment.TransDetInfoQuantity.ToString(),                // quantity
                        soPayment.TransDetInfoExtension.ToString("C") // total price
                    };
            foreach (List<string> itemSpecialOrderPayment in itemSpecialOrders)
            {
                AppendRow(table, itemSpecialOrderPayment);
            }
            #endregion
            #region layaway
            var itemLayaway = from n in transaction.TransactionDetails
                              where n.Active && n.LayawayPayment != null
                              select n.LayawayPayment;

            // Layaway payments also get one row each from their TransDetInfo values.
            var itemLayaways =
            from layawayPayment in itemLayaway
            where layawayPayment.Active
            select new List<string>
                    {
                        layawayPayment.TransDetInfoProductUPC,           // product UPC 
                        layawayPayment.TransDetInfoDescription,           // product description
                        layawayPayment.TransDetInfoPriceCharged.ToString("C"),          // price 
                        layawayPayment.TransDetInfoQuantity.ToString(),                // quantity
                        layawayPayment.TransDetInfoExtension.ToString("C") // total price
                    };
            foreach (List<string> itemLayawayPayment in itemLayaways)
            {
                AppendRow(table, itemLayawayPayment);
            }
            #endregion
            #region house account
            var itemAccountPayment = from n in transaction.TransactionDetails
                                     where n.Active && n.AccountPayment != null
                                     select n.AccountPayment;

            // The let reads each account payment through ITransactionDetailInformation, so that
            // interface's members supply the five columns.
            var itemAccountPayments =
            from accountPayment in itemAccountPayment
            where accountPayment.Active
            let paymentLine = (TALLARIO.DataLayer.Interfaces.ITransactionDetailInformation)accountPayment
            select new List<string>
                    {
                        paymentLine.TransDetInfoProductUPC,           // product UPC 
                        paymentLine.TransDetInfoDescription,           // product description
                        paymentLine.TransDetInfoPriceCharged.ToString("C"),          // price 
                        paymentLine.TransDetInfoQuantity.ToString(),                // quantity
                        paymentLine.TransDetInfoExtension.ToString("C") // total price
                    };
            foreach (List<string> itemAccountPaymentPayment in itemAccountPayments)
            {
                AppendRow(table, itemAccountPaymentPayment);
            }
            #endregion
            #region inbound firearm
            var itemInbound = from n in transaction.TransactionDetails
                              where n.Active && n.InboundFirearm != null
                              select n.InboundFirearm;

            // Inbound firearms get one row each, like the payment sections above.
            var itemInbounds =
            from inboundFirearm in itemInbound
            where inboundFirearm.Active
            select new List<string>
                    {
                        inboundFirearm.TransDetInfoProductUPC,           // product UPC 
                        inboundFirearm.TransDetInfoDescription,           // product description
                        inboundFirearm.TransDetInfoPriceCharged.ToString("C"),          // price 
                        inboundFirearm.TransDetInfoQuantity.ToString(),                // quantity
                        inboundFirearm.TransDetInfoExtension.ToString("C") // total price
                    };
            foreach (List<string> itemInboundFirearm in itemInbounds)
            {
                AppendRow(table, itemInboundFirearm);
            }
            #endregion
            #region firearms outbound
            var itemOutbound = from n in transaction.TransactionDetails
                               where n.Active && n.OutboundFirearm != null
                               select n.OutboundFirearm;

            // Each outbound firearm is paired with its FirearmInventory record, which supplies the
            // description, log number and serial number.
            var itemOutbounds =
            from outboundFirearm in itemOutbound
            where outboundFirearm.Active
            select new
            {
                outboundFirearm,
                firearmInventory = outboundFirearm.FirearmInventory
            } into a
            select new List<string>
                    {
                        // The description spans three lines: the inventory description, then the
                        // log and serial numbers, then the NICS approval code.
                        a.outboundFirearm.TransDetInfoProductUPC,           // product UPC 
                        string.Format("{0}\r\nLog# {1}  Serial # {2}\r\nNICS Approval Code: {3}", a.firearmInventory.Description, a.firearmInventory.InvNbr, a.firearmInventory.SerialNumber, a.outboundFirearm.NICSApprovalCode),           // product description
                        a.outboundFirearm.TransDetInfoPriceCharged.ToString("C"),          // price 
                        a.outboundFirearm.TransDetInfoQuantity.ToString(),                // quantity
                        a.outboundFirearm.TransDetInfoExtension.ToString("C") // total price
                    };
            foreach (List<string> itemOutboundFirearm in itemOutbounds)
            {
                AppendRow(table, itemOutboundFirearm);
            }
            #endregion
            #region summary
            // A blank row separates the items from the totals, and the same list is appended again
            // after the total to separate the payments.
            var emptyRow = Enumerable.Repeat("", 5).ToList();
            AppendRow(table, emptyRow);
            // Summary rows put the label in column 3 and the amount in column 4. isTotalLine makes
            // the label bold, and because bold is false both are right-aligned.
            var subtotalRow = new List<string>
                    {
                        "",
                        "",
                        "",
                        "Subtotal:",                // quantity
                        transaction.SubTotal.ToString("C")
                    };
            AppendRow(table, subtotalRow, false, true);
            var taxRow = new List<string>
                    {
                        "",
                        "",
                        "",
                        "Tax:",                // quantity
                        transaction.Tax.ToString("C")
                    };
            AppendRow(table, taxRow, false, true);
            var totalRow = new List<string>
                    {
                        "",
                        "",
                        "",
                        "Total:",                // quantity
                        transaction.Total.ToString("C")
                    };
            AppendRow(table, totalRow, false, true);
            AppendRow(table, emptyRow);
            // A single list is reused for every payment row. Non-account rows clear column 1,
            // so the "Account: ..." text appears only on account rows.
            var paymentRow = Enumerable.Repeat("", 5).ToList();
            // Every active payment is listed after the totals, in the order
            // TransactionPaymentDetails returns them.
            foreach (var transactionPaymentDetail in transaction.TransactionPaymentDetails.Where(n => n.Active))
            {
                // Type 6 rows show "Account:" and the customer's MemberCardID in column 1. Type 6
                // is also the payment whose amount <<ACCOUNTBAL>> adds back.
                if (transactionPaymentDetail.PaymentType.PaymentTypeID == 6)
                {
                    // AppendRow copies the list's text into new elements straight away, so
                    // changing paymentRow afterwards does not alter rows already appended.
                    paymentRow[1] = "Account: " + transaction.Customer.MemberCardID;
                    paymentRow[3] = transactionPaymentDetail.PaymentType.PmntType + ":";
                    paymentRow[4] = transactionPaymentDetail.PaymentAmount.ToString("C");
                    AppendRow(table, paymentRow, false, true);
                }
                else
                {
                    paymentRow[1] = "";
                    paymentRow[3] = transactionPaymentDetail.PaymentType.PmntType + ":";
                    paymentRow[4] = transactionPaymentDetail.PaymentAmount.ToString("C");
                    AppendRow(table, paymentRow, false, true);
                }
            }


            #endregion

            // The returned table acts as a master copy; ReplaceItemsTable inserts clones of it.
            return table;
        }

        /// <summary>
        /// Method to generate the items table (<<ITEMTABLE>>) and to replace the fields with the table.
        /// </summary>
        /// <param name="transaction">transaction used to build table of items</param>
        /// <param name="doc">document to build the table on</param>
        private void ReplaceItemsTable(Transaction transaction, WordprocessingDocument doc)
        {
            // Only direct children of the body are checked, and their whole text must equal
            // "<<ITEMTABLE>>". The placeholder must therefore sit alone in a top-level paragraph,
            // not inside a table or next to other text.
            var docFields = doc.MainDocumentPart.Document.Body.Where(n => n.InnerText == "<<ITEMTABLE>>");
            if (docFields.Any())
            {
                // The table is built once, only when a placeholder exists. A copy of it is then
                // inserted after each match.
                Table itemsTable = GetItemsTable(transaction);

                // ToList fixes the set of matches before any insertion, because the query is lazy
                // and inserting tables changes the body it reads.
                foreach (var docField in docFields.ToList())
                {
                    // This expects the placeholder in the first Text of the paragraph's first run.
                    Run r = docField.Elements<Run>().First();
                    // The placeholder text is blanked, not removed, so the paragraph stays and the
                    // table goes in right after that paragraph.
                    r.Elements<Text>().First().Text = "";
                    // Each match gets its own deep clone, because one element can have only one
                    // parent.
                    docField.InsertAfterSelf((Table)itemsTable.CloneNode(true));
                }
            }
        }

        /// <summary>
        /// Method to generate a full address out of a single address object.
        /// </summary>
        /// <param name="address">address used to build the full address string</param>
        /// <returns>full address string</returns>
        private static string MakeFullAddressString(Address address)
        {
            // A null address yields "" rather than null.
            string fullAddressStr = string.Empty;
            if (address != null)
            {
                var fullAddressBuilder = new StringBuilder();
                // Blank address lines are skipped. Each kept line ends with AppendLine's
                // Environment.NewLine, which ReplaceElements later turns into a Break.
                if (!string.IsNullOrWhiteSpace(address.Address1))
                {
                    fullAddressBuilder.AppendLine(address.Address1.Trim());
                }
                if (!string.IsNullOrWhiteSpace(address.Address2))
                {
                    fullAddressBuilder.AppendLine(address.Address2.Trim());
                }
                // The last line is always written as city, comma, state, space, zip, with no space
                // after the comma, so C, S and Z give "C,S Z". City, state and zip must be
                // non-null for Trim.
                fullAddressBuilder.Append(string.Format("{0},{1} {2}", address.AddressCity.Trim(), address.AddressState.Trim(), address.AddressZip.Trim()));
                fullAddressStr = fullAddressBuilder.ToString();
            }
            return fullAddressStr;
        }

        /// <summary>
        /// Given the model (fields) being used and the word processing doc, replace the fields.
        /// </summary>
        /// <param name="fields">fields model</param>
        /// <param name="doc">word processing doc</param>
        private void ReplaceFields(
            HouseAccountReplaceFieldsDictionary fields, WordprocessingDocument doc)
        {
            // Fields are handled in the collection's enumeration order, with a full body scan for
            // each field. Each pass sees the text left by the passes before it.
            for (int i = 0; i < fields.Count; i++)
            {
                ReplaceElements(doc, fields.ElementAt(i).Key, fields.ElementAt(i).Value);
            }
        }
        /// <summary>
        /// Given the doc, element fieldName to find and the replacement text, find it and replace it.
        /// </summary>
        /// <param name="doc">word processing doc</param>
        /// <param name="elementPlaceholder">placeholder text to find</param>
        /// <param name="replacementText">text to put in place of the placeholder</param>
 
        private void ReplaceElements(WordprocessingDocument doc, string elementPlaceholder, string replacementText)
        {
            // A placeholder is found only when it lies inside a single Text element; one split
            // across runs is not matched. ToList is needed because the multi-line branch removes
            // Text nodes from the tree while looping.
            IEnumerable<Text> docFields = doc.MainDocumentPart.Document.Body.Descendants<Text>().Where(
                n => n.Text.Contains(elementPlaceholder)).ToList();
            foreach (Text docField in docFields)
            {
                // An empty value just deletes the placeholder and keeps any other text in the same
                // element.
                if (replacementText == string.Empty)
                {
                    Text t = docField;
                    t.Text = t.Text.Replace(elementPlaceholder, string.Empty);
                }
                else if (replacementText.Contains(Environment.NewLine))
                {
                    // For multi-line values, the element's whole text, with the placeholder
                    // replaced, is split into lines. Each line is inserted before the original as
                    // a new Text with a Break between lines, and the original is then removed. For
                    // example, "<<CADDRESS>>" with "A1", newline, "C,S Z" becomes Text "A1",
                    // Break, Text "C,S Z".
                    Text t = docField;
                    Run r = t.Parent as Run;
                    // Splitting on each newline character with RemoveEmptyEntries drops blank
                    // lines, so a value's empty lines leave no gap.
                    var replacementTextArray = t.Text.Replace(elementPlaceholder, replacementText).Split(Environment.NewLine.ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    foreach (string str in replacementTextArray)
                    {
                        t.InsertBeforeSelf(new Text(str));
                        // A Break follows every piece except the last, judged by the piece's
                        // position from Array.IndexOf.
                        if (Array.IndexOf(replacementTextArray, str) < replacementTextArray.Length - 1)
                        {
                            t.InsertBeforeSelf(new Break());
                        }

                    }
                    // Removal relies on the Text's parent being a Run, which is where body text
                    // normally sits.
                    r.RemoveChild(t);
                }

                else
                {
                    // Single-line values replace every occurrence of the placeholder within that
                    // Text element.
                    docField.Text = docField.Text.Replace(elementPlaceholder, replacementText);
                }
            }
        }
    }
}
