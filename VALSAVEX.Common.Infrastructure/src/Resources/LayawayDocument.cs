/*
 * Fills a Word template with layaway or special-order data and opens the result for viewing or
 * printing. IsSpecialOrderDocument picks the subfolder and template name. The base folder comes
 * from the installed store's database record, or from the user's Personal folder when that is
 * missing. CreateAndPreview and CreateAndPrint each check that the template exists and copy it to
 * an output path built from the date, IDs and customer name. They then open the copy with the Open
 * XML SDK and fill it in three passes: the customer block, the item tables, then plain placeholder
 * text. The document is saved when it is disposed, and only then handed to ProcessHelper to open
 * or print.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using TALLARIO.DataLayer;
using Axis.Shared.Common.Helpers;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using Microsoft.Practices.ServiceLocation;
using System.Text.RegularExpressions;

namespace VALSAVEX.Common.Infrastructure.Resources
{
    /// <summary>
    /// NonShared makes the MEF container create a new instance for each import, so the cached base
    /// path and the special-order flag belong to a single caller.
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class LayawayDocument
    {
        private string _basePath;

        /// <summary>
        /// Switches both the subfolder used by FileFolder and the template name, so set it before
        /// calling anything that builds a path.
        /// </summary>
        public virtual bool IsSpecialOrderDocument
        {
            get; set;
        }

        /// <summary>
        /// Resolved on first read and cached in _basePath. The installed store's BasePath is used
        /// when it is non-empty. If that value is missing or names a directory that does not exist,
        /// the Personal folder is used instead, and later reads return the cached value without
        /// querying again.
        /// </summary>
        public virtual string BasePath
        {
            get
            {
                if (_basePath == null)
                {
                    using (var context = new TALLARIOEntities())
                    {
                        // Takes the first store flagged as installed; with no such store the
                        // result is null and the fallback below applies.
                        var _configBasePath = context.CompanyStores.Where(n => n.IsInstalledStore).Select(n => n.BasePath).FirstOrDefault();
                        if (_configBasePath != null && _configBasePath.Any())
                        {
                            _basePath = _configBasePath;
                        }
                    }

                    // Also covers the null case: Directory.Exists returns false for null, so a
                    // missing database value falls through to the Personal folder.
                    if (!Directory.Exists(_basePath))
                    {
                        _basePath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    }
                }

                return _basePath;
            }
        }

        /// <summary>
        /// For base folder B this gives B\specialorder\ or B\layaway\; the template path and the
        /// output paths are both built under it.
        /// </summary>
        public virtual string FileFolder
        {
            get 
            { 
                return Path.Combine(BasePath, IsSpecialOrderDocument ? @"specialorder\" : @"layaway\");
            }
        }

        public virtual string FilenameTemplate
        {
            get 
            { 
                return !IsSpecialOrderDocument ? "TemplateLayaway.docx" : "TemplateSpecialOrder.docx";
            }
        }

        /// <summary>
        /// Both Create methods check that this file exists before doing anything else.
        /// </summary>
        public virtual string FilepathTemplate
        {
            get 
            { 
                return Path.Combine(FileFolder, FilenameTemplate);
            }
        }

        /// <summary>
        /// Each run of characters that are invalid in file names becomes one underscore, e.g. "A/B"
        /// and "A//B" both become "A_B". The invalid set is escaped so it can sit inside a regex
        /// character class.
        /// </summary>
        private static string MakeValidFileName(string name)
        {
            var invalidChars = System.IO.Path.GetInvalidFileNameChars();
            var invalidReStr = string.Format(@"[{0}]+", Regex.Escape(new string(invalidChars)));
            return Regex.Replace(name, invalidReStr, "_");
        }

        /// <summary>
        /// Builds FileFolder plus date_id[_detail]_first_last.docx. Example: layawayID 42, detailID
        /// 3 and names " X " and "Y" give yyyyMMdd_42_3_X_Y.docx. With layawayID 0 and detailID 0
        /// the result is yyyyMMdd_HHmmss_X_Y.docx. A detailID of 0 or less adds no suffix. Only the
        /// file name, not the folder, goes through MakeValidFileName, so invalid characters in
        /// customer names become underscores.
        /// </summary>
        public string MakeOutputFilepath(DateTime layawayDateTime, long layawayID, long detailID, string customerFirstName, string customerLastName)
        {
            // layaway id can be 0 if hold is coming from PTF
            // to still get a unique name for the document, we can use the time of creation instead
            var filename = string.Format("{0:yyyyMMdd}_{1}{2}_{3}_{4}.docx", layawayDateTime, layawayID != 0 ? layawayID.ToString(): layawayDateTime.ToString("HHmmss"), detailID > 0 ? "_" + detailID : "", customerFirstName.Trim(), customerLastName.Trim());
            return Path.Combine(FileFolder, MakeValidFileName(filename));
        }

        /// <summary>
        /// Replaces each top-level body element whose entire text equals &lt;&lt;CUSTOMER&gt;&gt;
        /// with a four-line customer block. The element must hold a Run containing a Text, since
        /// First() is used on both. The placeholder text is blanked and the lines are appended to
        /// that same run, each followed by a Break, so the run's formatting covers the whole block.
        /// </summary>
        private void ReplaceCustomerElement(WordprocessingDocument doc, LayawayDocumentFields fields)
        {
            //find and replace customer field
            foreach (var customerElement in doc.MainDocumentPart.Document.Body.Where(n => n.InnerText == "<<CUSTOMER>>"))
            {
                var run = customerElement.Elements<Run>().First();
                var text = run.Elements<Text>().First();
                text.Text = "";

                // Nine spaces, not a tab, separate the fields on each line below.
                string tabSpace = "         ";

                run.AppendChild(new Text("Name: " + fields.CustomerName));
                run.AppendChild(new Break());

                // Address1 and Address2 share one line, joined by three spaces.
                var curText = "Address: " + fields.Address1 + "   " + fields.Address2;
                run.AppendChild(new Text(curText));
                run.AppendChild(new Break());

                curText = "City: " + fields.City.Trim() + tabSpace + "State: " + fields.State + tabSpace + "Zip: " + fields.Zip;
                curText = curText + tabSpace + "Phone: " + fields.Phone;
                run.AppendChild(new Text(curText));
                run.AppendChild(new Break());

                curText = "Email: " + fields.Email;
                curText = curText + tabSpace + "Date: " + fields.DateToday;
                run.AppendChild(new Text(curText));
                run.AppendChild(new Break());
            }
        }

        /// <summary>
        /// Builds the document with no detail suffix (detailID 0) and opens it with the "open" verb
        /// without waiting. Throws LayawayDocumentException if the template is missing or the copy
        /// fails.
        /// </summary>
        public virtual void CreateAndPreview(LayawayDocumentFields fields, DateTime layawayDateTime, long layawayID, string customerFirstName, string customerLastName)
        {
            if (!File.Exists(FilepathTemplate))
            {
                throw new LayawayDocumentException(String.Format("The template file {0} does not exist.", FilepathTemplate));
            }

            var outputFilepath = MakeOutputFilepath(layawayDateTime, layawayID, 0, customerFirstName, customerLastName);
            try
            {
                // Overwrites any earlier output with the same name. A failure here is rethrown as
                // LayawayDocumentException, with the original exception kept as the inner
                // exception.
                File.Copy(FilepathTemplate, outputFilepath, true);
            }
            catch (Exception innerException)
            {
                throw new LayawayDocumentException(String.Format("Unable to create the file {0}. If the file is already open, please close it and try again.", outputFilepath), innerException);
            }
            
            // Look through this word doc, which has several special inserted values to get filled in, like customer name/address/city/etc, 
            // and fill them in with the proper info as far as we have it at the time
            using (var doc = WordprocessingDocument.Open(outputFilepath, true))
            {
                // The three passes run on the copy, never on the template. Disposing the document
                // at the end of the using block saves and closes it, and this must happen before
                // the file is handed to another process.
                ReplaceCustomerElement(doc, fields);
                ReplaceItemsTable(fields, doc);
                ReplaceMiscFields(fields, doc);
            }

            // ProcessHelper is resolved through ServiceLocator.Current at call time rather than
            // being injected.
            ProcessHelper processHelper = ServiceLocator.Current.GetInstance<ProcessHelper>();
            processHelper.OpenDocument(outputFilepath, "open");
        }

        /// <summary>
        /// Same sequence as CreateAndPreview, except that detailID goes into the file name and the
        /// copy is sent to the "Print" verb.
        /// </summary>
        public virtual void CreateAndPrint(LayawayDocumentFields fields, DateTime layawayDateTime, long layawayID, long detailID, string customerFirstName, string customerLastName)
        {
            if (!File.Exists(FilepathTemplate))
            {
                throw new LayawayDocumentException(String.Format("The template file {0} does not exist.", FilepathTemplate));
            }
            var outputFilepath = MakeOutputFilepath(layawayDateTime, layawayID, detailID, customerFirstName, customerLastName);

            try
            {
                File.Copy(FilepathTemplate, outputFilepath, true);
            }
            catch (Exception innerException)
            {
                throw new LayawayDocumentException(String.Format("Unable to create the file {0}. If the file is already open, please close it and try again.", outputFilepath), innerException);
            }

            // Look through this word doc, which has several special inserted values to get filled in, like customer name/address/city/etc, 
            // and fill them in with the proper info as far as we have it at the time
            using (var doc = WordprocessingDocument.Open(outputFilepath, true))
            {
                ReplaceCustomerElement(doc, fields);
                ReplaceItemsTable(fields, doc);
                ReplaceMiscFields(fields, doc);
            }

            ProcessHelper processHelper = ServiceLocator.Current.GetInstance<ProcessHelper>();
            System.Diagnostics.Process p = processHelper.OpenDocument(outputFilepath, "Print");

            // Blocks until the print process exits when a process is returned; with null the
            // method returns at once.
            if (p != null)
                p.WaitForExit();
        }

        /// <summary>
        /// Placeholders and replacements are paired by index, so both lists must stay the same
        /// length and order; e.g. index 7, &lt;&lt;AMOUNTPAID&gt;&gt;, takes fields.AmountPaid.
        /// </summary>
        private void ReplaceMiscFields(LayawayDocumentFields fields, WordprocessingDocument doc)
        {
            var placeholders = new List<string> { "<<CUSTOMERNAME>>", "<<ADDRESS1>>", "<<ADDRESS2>>", "<<CITY>>", "<<STATE>>", "<<ZIP>>", "<<SALESPERSON>>", "<<AMOUNTPAID>>", "<<BALANCE>>", "<<PHONE>>", "<<EMAIL>>", "<<DATE>>", "<<NOTES>>" };
            var replacements = new List<string> { fields.CustomerName, fields.Address1, fields.Address2, fields.City, fields.State, fields.Zip, fields.Salesperson, fields.AmountPaid, fields.RemainingBalance, fields.Phone, fields.Email, fields.DateToday, fields.Notes };
            for (var i = 0; i < placeholders.Count; i++)
            {
                ReplaceElements(doc, placeholders[i], replacements[i]);
            }            
        }

        /// <summary>
        /// Finds top-level body elements whose whole text is &lt;&lt;ITEMTABLE&gt;&gt;, blanks the
        /// placeholder text and inserts the item table right after each one, leaving an empty
        /// paragraph where the placeholder was.
        /// </summary>
        private void ReplaceItemsTable(LayawayDocumentFields fields, WordprocessingDocument doc)
        {
            var firstPage = from n in doc.MainDocumentPart.Document.Body
                where n.InnerText == "<<ITEMTABLE>>"
                select n;

            // The table is built only when at least one placeholder exists. Each placeholder gets
            // a deep clone because an Open XML element can belong to only one parent.
            if (firstPage.Any())
            {
                // Only one table instance is built; a copy of it goes after each placeholder.
                Table itemsTable = GetItemsTable(fields, fields.ProductLineItems);

                //replace tables!
                foreach (var t in firstPage)
                {
                    var placeholder = t.Elements<Run>().First();
                    var text = placeholder.Elements<Text>().First();
                    text.Text = "";
                    // The table is inserted after the placeholder paragraph.
                    t.InsertAfterSelf(itemsTable.CloneNode(true));
                }
            }
        }

        /// <summary>
        /// Loops through a document to update all elements with a value that needs re-writing. This should preserve
        /// any styles/etc that were previously assigned to the field in the template doc.
        /// </summary>        
        private void ReplaceElements(WordprocessingDocument doc, string elementPlaceholder, string replacementText)
        {
            // Matching is done per Text element, so a placeholder is found only when it sits
            // inside a single text node; every occurrence inside that text is replaced. A null
            // replacement removes the placeholder, since String.Replace treats null as empty.
            var elements = doc.MainDocumentPart.Document.Body.Descendants<Text>().Where(n => n.Text.Contains(elementPlaceholder));

            foreach (Text elem in elements)
            {
                elem.Text = elem.Text.Replace(elementPlaceholder, replacementText);
            }
        }

        /// <summary>
        /// Appends one row with a cell per string, each cell holding one paragraph with one run.
        /// Bold rows get bold run properties and keep default alignment. Other rows right-align the
        /// cells at positions 2, 3 and 4: price, quantity and extended price. The position comes
        /// from IndexOf, so equal strings report the first match; in the totals rows all blank
        /// cells report 0, while the label at 3 and the amount at 4 are right-aligned.
        /// </summary>
        private void AppendRow(Table t, List<string> cells, bool bold = false)
        {
            TableRow tableRow = new TableRow();
            cells.ForEach(colText =>
            {
                TableCell tableCell = new TableCell();

                var paragraph = new Paragraph();

                if (!bold)
                {
                    if (cells.IndexOf(colText) == 2 || cells.IndexOf(colText) == 3 || cells.IndexOf(colText) == 4)
                    {
                        paragraph.ParagraphProperties = new ParagraphProperties(new Justification() {Val = JustificationValues.Right});
                    }
                }

                var run = new Run();
                               
                if (bold)
                {
                    run.RunProperties = new RunProperties(
                        new Bold()
                    );
                }

                run.Append(new Text() {Text = colText});
                paragraph.Append(run);
                tableCell.Append(paragraph);
                tableRow.Append(tableCell);

            });
            
            t.Append(tableRow);
        }

        /// <summary>
        /// The header goes through AppendRow with bold set, so its five labels are bold and not
        /// right-aligned.
        /// </summary>
        private void AppendHeaderRow(Table t)
        {
            var headerTableRow = new TableRow();
            var headerText = new List<string> { "UPC", "Description", "Sale Price", "Qty", "Ext. Price"};
            AppendRow(t, headerText, true);
        }

        /// <summary>
        /// Rows, in order: the header, one row per line item, a blank five-cell row, then Subtotal,
        /// Tax, Total, Deposit and Balance Due, each with the label in column 3 and the value in
        /// column 4. Every row has five cells to match the header.
        /// </summary>
        private Table GetItemsTable(LayawayDocumentFields fields, ProductLineItems items)
        {            
            Table table = new Table();

            // Single-line borders of size 1 outside and between cells. A Pct table width is
            // measured in fiftieths of a percent, so 5000 means 100% of the available width.
            table.AppendChild(
                new TableProperties(
                    new TableBorders(
                        new TopBorder()
                        {
                            Val = new EnumValue<BorderValues>(BorderValues.Single),
                            Size = 1
                        },
                        new BottomBorder()
                        {
                            Val = new EnumValue<BorderValues>(BorderValues.Single),
                            Size = 1
                        },
                        new LeftBorder()
                        {
                            Val = new EnumValue<BorderValues>(BorderValues.Single),
                            Size = 1
                        },
                        new RightBorder()
                        {
                            Val = new EnumValue<BorderValues>(BorderValues.Single),
                            Size = 1
                        },
                        new InsideHorizontalBorder()
                        {
                            Val = new EnumValue<BorderValues>(BorderValues.Single),
                            Size = 1
                        },
                        new InsideVerticalBorder()
                        {
                            Val = new EnumValue<BorderValues>(BorderValues.Single),
                            Size = 1
                        }
                    ),
                    new TableWidth() { Type = TableWidthUnitValues.Pct, Width = 5000.ToString() }
                )
            );

            AppendHeaderRow(table);
            //build the table 
            foreach (var item in items.Select(n => new List<String> {n.UPC, n.Description, n.Price, n.Quantity, n.ExtPrice}.ToList()))
            {
                // Cell order follows the header: UPC, Description, Price, Quantity, ExtPrice.
                AppendRow(table, item);
            }

            // Five empty strings give a blank separator row between the items and the totals.
            var spaceRow = Enumerable.Repeat("", 5).ToList();
            AppendRow(table, spaceRow);

            var subtotalRow = new List<string> {"", "", "", "Subtotal:", items.SubTotalPreTax};
            AppendRow(table, subtotalRow);
            var taxRow = new List<string> { "", "", "", "Tax:", items.Tax };
            AppendRow(table, taxRow);
            var totalRow = new List<string> { "", "", "", "Total:", items.Total };
            AppendRow(table, totalRow);
            // Deposit and Balance Due come from fields, not from the line-item collection.
            var amtPmtRow = new List<string> { "", "", "", "Deposit:", fields.AmountPaid };
            AppendRow(table, amtPmtRow);
            var balRow = new List<string> { "", "", "", "Balance Due:", fields.RemainingBalance };
            AppendRow(table, balRow);
            return table;
        }
    }
}
