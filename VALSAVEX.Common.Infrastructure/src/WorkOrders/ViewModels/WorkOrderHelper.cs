/*
 * Builds a Word work order report for the configured company and store, and saves it at a path the
 * user picks. SaveWorkOrderWordDoc loads the active work order and asks for a .docx path through a
 * save dialog. Only when the user confirms does it pass its open data context to
 * GenerateWorkOrderReport. That method writes the header, sender, customer, timestamp, optional
 * firearm block and problem description through one WordDocumentWriter, then calls
 * GenerateWorkOrderDetailTable for the item table and the total. The detail table treats rows as
 * labor by matching the product from GetActiveWorkOrderLaborProduct, so that lookup decides which
 * rows are listed as labor.
 */
using System;
using System.IO;
using System.Linq;
using FenveNor.Services.Core.Configuration;
using TALLARIO.DataLayer;
using Infragistics.Documents.Word;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Win32 ;
using System.Text.RegularExpressions;
using AxisConstantLibrary.Enums;

namespace VALSAVEX.Common.Infrastructure.WorkOrders.ViewModels
{
    /// <summary>
    /// Only static helpers; no state is kept between calls, and each report method resolves store
    /// settings from the service locator itself.
    /// </summary>
    public class WorkOrderHelper
    {
        #region Work Order Labor Line Method
        
        /// <summary>
        /// Returns the first active product flagged with the labor reserved ID, or null when none
        /// exists; the detail table uses that null case to treat every product row as non-labor.
        /// </summary>
        public static Product GetActiveWorkOrderLaborProduct(TALLARIOEntities context)
        {
            // Seed Reserved Product Item for Non-Stock Item
            return context.Products.FirstOrDefault(p => p.ReservedProductID == (int)ReservedProductID.Labor && p.Active);
        }
        /// <summary>
        /// Old Behavior - Rarely used as we always had to create a refence to a work order labor product
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public static Product GetWorkOrderLaborProduct(TALLARIOEntities context)
        {
            // Seed Reserved Product Item for Non-Stock Item
            return context.Products.FirstOrDefault(p => p.ReservedProductID == (int)ReservedProductID.Labor);
        }
        #endregion Work Order Labor Line Method

        #region Generate Save As Dialog Methods

        /// <summary>
        /// Returns true and the chosen path only when the dialog is confirmed; on cancel it returns
        /// false, leaves savedFile empty and writes no file. First throws if no active work order
        /// with this ID exists for the configured company and store.
        /// </summary>
        public static bool SaveWorkOrderWordDoc(long workOrderId, out string savedFile)
        {
            var StoreConfig = ServiceLocator.Current.GetInstance<ICompanyStoreSettings>();

            // The out parameter must be assigned on every path, including the cancel path.
            savedFile = string.Empty;
            var retValue = false;

            // The report is generated inside this using block, so the context is still open while
            // GenerateWorkOrderReport reads the work order's customer, details and company data.
            using (var context = new TALLARIOEntities())
            {
                var workOrder = context.WorkOrders.First(wo =>
                    wo.WorkOrderID == workOrderId &&
                    wo.CompanyID == StoreConfig.CompanyId &&
                    wo.StoreID == StoreConfig.StoreId &&
                    wo.Active);

                SaveFileDialog saveDialog = new SaveFileDialog();
                // The default name takes the form WorkOrder -yyyyMMdd-Last_First; both name parts
                // are trimmed, so a customer with a null first or last name throws here.
                saveDialog.FileName = "WorkOrder -" + DateTime.Today.ToString("yyyyMMdd") + "-" + workOrder.Customer.LastName.Trim() + "_" + workOrder.Customer.FirstName.Trim();
                saveDialog.DefaultExt = ".docx";
                saveDialog.Filter = "Word documents (.docx)|*.docx";

                // ShowDialog returns a nullable bool, so comparing with true treats both false and
                // null as a cancel.
                var result = saveDialog.ShowDialog();

                if (result == true)
                {
                    retValue = true;
                    savedFile = saveDialog.FileName;

                    GenerateWorkOrderReport(context, workOrder, savedFile);
                }
            }

            return retValue;
        }

        #region Private Report Methods

        /// <summary>
        /// Writes the whole report in one pass: each section is a Start/EndParagraph pair, and the
        /// writer needs StartDocument before any content and EndDocument before Close.
        /// </summary>
        private static void GenerateWorkOrderReport(TALLARIOEntities context, WorkOrder workOrder, string savedFile)
        {
            var StoreConfig = ServiceLocator.Current.GetInstance<ICompanyStoreSettings>();

            // Get Company Information Parameters
            var currentCompany = context.Companies.First(c =>
                c.CompanyID == StoreConfig.CompanyId &&
                c.Active);

            // Takes the address of the first company link whose address is active, falling back to
            // a new Address so the sender lines below can read its fields without null checks.
            var currentAddress = currentCompany.CompanyXAddresses.Where(cxa => cxa.Address.Active).Select(vxa => vxa.Address).FirstOrDefault() ?? new Address();

            var customer = workOrder.Customer;
            // Without a preferred address a new Address is used, so the customer lines read its
            // properties without null checks.
            var customerAddress = customer.PreferredAddress ?? new Address { AddressCountry = "UNITED STATES" };
            string customerPhone = string.Empty;
            // Phone and email stay empty when missing, and the IsNullOrEmpty checks further down
            // then skip their lines.
            if (customer.PreferredPhone!=null)
            {
                customerPhone= FormatPhoneNumber(customer);
            }

            string customerEmail = string.Empty;
            if (customer.PreferredEmail != null)
            {
                customerEmail = customer.PreferredEmail.EmailAddr;
            }



            // Create opens the target file; the finally block closes it even when writing fails
            // part way.
            var document = WordDocumentWriter.Create(savedFile);
            try
            {
                // Maximize control over positioning of "stuff"
                document.Unit = UnitOfMeasurement.Inch;

                // Define the Headings Format
                var headingFont = document.CreateFont();

                document.StartDocument();

                // Report Header
                document.StartParagraph();
                // headingFont is shared by every heading, so it is reset and re-bolded before each
                // use; any setting left on it otherwise carries over.
                headingFont.Reset();
                headingFont.Bold = true;
                // For work order 42 the title reads Completed Work Order # 42 when completed, or
                // Work Order # 42 otherwise.
                document.AddTextRun((workOrder.WorkOrderCompleted ? "Completed " : "") + string.Format("Work Order # {0}", workOrder.WorkOrderID), headingFont);
                document.AddNewLine();
                if (workOrder.WorkOrderCompleted)
                {
                    // A completed order without a CompletedDate gets no date line, only the blank
                    // line below.
                    if (workOrder.CompletedDate.HasValue)
                    {
                        document.AddTextRun(string.Format("Completed Date: {0}", workOrder.CompletedDate.Value.ToShortDateString()));
                    }
                }
                document.AddNewLine();
                document.EndParagraph();


                // Report Sender
                document.StartParagraph();
                document.AddTextRun("From:\t" + currentCompany.CompanyName);
                document.AddNewLine();
                if (!string.IsNullOrEmpty(currentAddress.Address1))
                {
                 document.AddTextRun("\t" + currentAddress.Address1);
                 document.AddNewLine();
                }
                if (!string.IsNullOrEmpty(currentAddress.Address2))
                {
                 document.AddTextRun("\t" + currentAddress.Address2);
                 document.AddNewLine();
                }

                // City, state and zip are always written, even when both address lines above were
                // skipped.
                document.AddTextRun("\t" + currentAddress.AddressCity + " " + currentAddress.AddressState + " " + currentAddress.AddressZip);
                document.AddNewLine();
                document.EndParagraph();

                // Customer Information
                document.StartParagraph();
                document.AddTextRun("To:\t" + customer.FullName);
                document.AddNewLine();
                if (!string.IsNullOrEmpty(customerAddress.Address1))
                {
                 document.AddTextRun("\t" + customerAddress.Address1);
                 document.AddNewLine();
                }
                if (!string.IsNullOrEmpty(customerAddress.Address2))
                {
                 document.AddTextRun("\t" + customerAddress.Address2);
                 document.AddNewLine();
                }
                document.AddTextRun("\t" + customerAddress.AddressCity + " " + customerAddress.AddressState + " " + customerAddress.AddressZip);
                document.AddNewLine();

                if (!string.IsNullOrEmpty(customerPhone))
                {
                    document.AddTextRun("\t" + customerPhone);
                    document.AddNewLine();
                }

                if (!string.IsNullOrEmpty(customerEmail))
                {
                    document.AddTextRun("\t" + customerEmail);
                    document.AddNewLine();
                }

                 document.EndParagraph();

                //add date
                var timestampProps = document.CreateParagraphProperties();
                timestampProps.Alignment =ParagraphAlignment.Right ;
                // headingFont is not reset first, so the timestamp keeps the bold set for the
                // title and only takes this smaller size.
                headingFont.Size =.15f;
                document.StartParagraph(timestampProps);
                // The G format gives the general date with long time in the current culture.
                document.AddTextRun(DateTime.Now.ToString("G"),headingFont);
                document.EndParagraph();


                // Add Underline
                document.StartParagraph();
                // With Unit set to inches above, this zero-height line seven units wide draws the
                // separator rule across the page.
                document.AddInlineShape(ShapeType.Line, new System.Windows.Size(7, 0));
                document.EndParagraph();

                // The firearm block appears only when the work order links to a firearm inventory
                // record.
                if (workOrder.GunsmithFirearmInventory != null)
                {
                    var centerProps = document.CreateParagraphProperties();
                    centerProps.Alignment = ParagraphAlignment.Center;

                    // Reset clears the .15 size left from the timestamp before bold is restored.
                    headingFont.Reset();
                    headingFont.Bold = true;
                    document.StartParagraph(centerProps);
                    document.AddTextRun("---------- Firearm Information ----------", headingFont);
                    document.EndParagraph();

                    var paraProps = document.CreateParagraphProperties();
                    document.StartParagraph(paraProps);
                    document.AddTextRun("Log #:\t" + workOrder.GunsmithFirearmInventory.LogNumber);
                    document.AddNewLine();
                    document.AddTextRun("Acquisition Date:\t" + workOrder.GunsmithFirearmInventory.DateIn.ToShortDateString());
                    document.AddNewLine();
                    document.AddTextRun("Manufacturer:\t" + workOrder.GunsmithFirearmInventory.Manufacturer);
                    document.AddNewLine();
                    document.AddTextRun("Model:\t" + workOrder.GunsmithFirearmInventory.Model);
                    document.AddNewLine();
                    document.AddTextRun("Serial:\t" + workOrder.GunsmithFirearmInventory.SerialNumber);
                    document.AddNewLine();
                    document.AddTextRun("Gauge Caliber:\t" + workOrder.GunsmithFirearmInventory.GaugeCaliber);
                    document.AddNewLine();
                    document.AddTextRun("Action:\t" + workOrder.GunsmithFirearmInventory.TypeOfAction);
                    document.AddNewLine();

                    document.EndParagraph();
                }


                // centerProps2 is shared by both following section headings and by the blank
                // spacer paragraph.
                var centerProps2 = document.CreateParagraphProperties();
                centerProps2.Alignment = ParagraphAlignment.Center;

                headingFont.Reset();
                headingFont.Bold = true;
                document.StartParagraph(centerProps2);
                document.AddTextRun("---------- Problem Description ----------", headingFont);
                document.EndParagraph();

                document.StartParagraph();
                document.AddTextRun(workOrder.WorkDescription);
                document.EndParagraph();

                document.StartParagraph(centerProps2);
                document.AddTextRun("---------- Work Order Detail----------", headingFont);
                document.EndParagraph();

                // Two blank lines in a centered paragraph separate the detail heading from the
                // table.
                document.StartParagraph(centerProps2);
                document.AddNewLine();
                document.AddNewLine();
                document.EndParagraph();

                // Report Body - Detail Table
                GenerateWorkOrderDetailTable(context, workOrder, document);

                // EndDocument must come after the table and total written by
                // GenerateWorkOrderDetailTable and before Close in the finally block.
                document.EndDocument();
            }
            finally
            {
                document.Close();
            }
        }

        /// <summary>
        /// Replaces each run of ten digits with (AAA) BBB-CCCC, so 5551234567 becomes (555)
        /// 123-4567; a number without ten consecutive digits is returned unchanged. Callers must
        /// check PreferredPhone for null first.
        /// </summary>
        private static string FormatPhoneNumber(Customer customer)
        {
            string pattern = @"(\d{3})(\d{3})(\d{4})";
            string replacement = "($1) $2-$3";
            return Regex.Replace(customer.PreferredPhone.PhoneNumber, pattern, replacement);


        }

        /// <summary>
        /// SKU, ITEM, QTY, PRICE, TOTAL
        /// </summary>
        /// <param name="context"></param>
        /// <param name="workOrder"></param>
        /// <param name="docWriter"></param>
        private static void GenerateWorkOrderDetailTable(TALLARIOEntities context, WorkOrder workOrder, WordDocumentWriter docWriter)
        {
            // This is null when no active labor product exists; the labor loop then outputs
            // nothing and every product row goes to the second loop.
            var laborProduct = GetActiveWorkOrderLaborProduct(context);

            var borderProps = docWriter.CreateTableBorderProperties();
            borderProps.Color = System.Windows.Media.Colors.Black;
            borderProps.Style = TableBorderStyle.Single;

            TableProperties tableProps = docWriter.CreateTableProperties();
            tableProps.Alignment = ParagraphAlignment.Left;
            // Only the color and style are copied into the table's own border properties;
            // borderProps itself is never passed to the writer.
            tableProps.BorderProperties.Color = borderProps.Color;
            tableProps.BorderProperties.Style = borderProps.Style;

            tableProps.Layout = TableLayout.AutoFit;

            TableRowProperties rowProps = docWriter.CreateTableRowProperties();
            // The same row properties are used for every row. Only the first row is flagged as a
            // header row; the flag is cleared before the data rows.
            rowProps.IsHeaderRow = true;

            TableCellProperties cellProps = docWriter.CreateTableCellProperties();
            // Every header cell uses this text direction; the Reset after the header row clears it
            // before the data cells.
            cellProps.TextDirection = TableCellTextDirection.LeftToRightTopToBottomRotated;

            // Start with 5 columns
            docWriter.StartTable(5, tableProps);

            // Preferred widths in inches for date, employee, description, quantity and price, in
            // that order; they sum to 7.03, close to the seven-inch rule above.
            float[] columnWidths = {0.90f,1.3f,3.05f,.83f,.95f};
            // The index advances once per header cell, so the cells must stay in the same order as
            // columnWidths.
            int headerColumnIndex = 0;

            // Start Header Row
            docWriter.StartTableRow(rowProps);

            cellProps.PreferredWidth = columnWidths[headerColumnIndex++];
            docWriter.StartTableCell(cellProps);
            docWriter.StartParagraph();
            docWriter.AddTextRun("Date Completed");

            docWriter.EndParagraph();
            docWriter.EndTableCell();

            cellProps.PreferredWidth = columnWidths[headerColumnIndex++];
            docWriter.StartTableCell(cellProps);
            docWriter.StartParagraph();
            docWriter.AddTextRun("Employee");
            docWriter.EndParagraph();
            docWriter.EndTableCell();

            cellProps.PreferredWidth = columnWidths[headerColumnIndex++];
            docWriter.StartTableCell(cellProps);
            docWriter.StartParagraph();
            docWriter.AddTextRun("Description");
            docWriter.EndParagraph();
            docWriter.EndTableCell();

            cellProps.PreferredWidth = columnWidths[headerColumnIndex++];
            docWriter.StartTableCell(cellProps);

            // The quantity and price headers are right aligned to match their data cells below.
            ParagraphProperties qtyProps = docWriter.CreateParagraphProperties();
            qtyProps.Alignment = ParagraphAlignment.Right;


            docWriter.StartParagraph(qtyProps);
            docWriter.AddTextRun("Quantity");
            docWriter.EndParagraph();
            docWriter.EndTableCell();

            cellProps.PreferredWidth = columnWidths[headerColumnIndex++];
            docWriter.StartTableCell(cellProps);

            ParagraphProperties priceProps = docWriter.CreateParagraphProperties();
            priceProps.Alignment = ParagraphAlignment.Right;


            docWriter.StartParagraph(priceProps);
            docWriter.AddTextRun("Sales Price");
            docWriter.EndParagraph();
            docWriter.EndTableCell();
            docWriter.EndTableRow();

            // Reset drops the header-only text direction and width before the data rows reuse
            // cellProps.
            cellProps.Reset();
            rowProps.IsHeaderRow = false;

            // Output Labor
            foreach (var wod in workOrder.WorkOrderDetails.Where(wod => wod.Product != null && laborProduct != null && wod.ProductID == laborProduct.ProductID && wod.Active))
            {
                // Labor rows are active details whose product is the active labor product, and
                // they are listed before all other rows; counter restarts for each row to index
                // columnWidths from the first column.
                int counter = 0;
                docWriter.StartTableRow(rowProps);

                cellProps.PreferredWidth = columnWidths[counter++];
                docWriter.StartTableCell(cellProps);
                docWriter.StartParagraph();
                // A detail with no completion date gets an empty cell.
                docWriter.AddTextRun(wod.CompletionDate?.ToShortDateString() ?? string.Empty);
                docWriter.EndParagraph();
                docWriter.EndTableCell();

                cellProps.PreferredWidth = columnWidths[counter++];
                docWriter.StartTableCell(cellProps);
                docWriter.StartParagraph();
                // A missing employee gives an empty cell instead of throwing.
                docWriter.AddTextRun(wod.Employee != null ? wod.Employee.FullName : "");
                docWriter.EndParagraph();
                docWriter.EndTableCell();

                cellProps.PreferredWidth = columnWidths[counter++];
                docWriter.StartTableCell(cellProps);
                docWriter.StartParagraph();
                // Labor rows get this prefix instead of the UPC shown for product rows.
                docWriter.AddTextRun("Labor - " + wod.Description);
                docWriter.EndParagraph();
                docWriter.EndTableCell();

                cellProps.PreferredWidth = columnWidths[counter++];
                docWriter.StartTableCell(cellProps);

                ParagraphProperties qtyPropsrp = docWriter.CreateParagraphProperties();
                qtyPropsrp.Alignment = ParagraphAlignment.Right;


                docWriter.StartParagraph(qtyPropsrp);
                docWriter.AddTextRun(wod.Quantity.ToString());
                docWriter.EndParagraph();
                docWriter.EndTableCell();

                // Change to right align for price
                cellProps.PreferredWidth = columnWidths[counter++];
                docWriter.StartTableCell(cellProps);

                ParagraphProperties pricePropsExp = docWriter.CreateParagraphProperties();
                pricePropsExp.Alignment = ParagraphAlignment.Right;

                docWriter.StartParagraph(pricePropsExp);
                // Shows the unit Cost in the current culture's currency format, not Cost times
                // Quantity; only the total below multiplies.
                docWriter.AddTextRun(wod.Cost.ToString("C"));
                docWriter.EndParagraph();
                docWriter.EndTableCell();

                docWriter.EndTableRow();
            }

            // Output Products
            foreach (var wod in workOrder.WorkOrderDetails.Where(wod => wod.Product != null && (laborProduct == null || wod.ProductID != laborProduct.ProductID) && wod.Active))
            {
                // Covers every other active row that has a product, which is all of them when no
                // labor product was found; rows without a product appear in neither loop.
                int counter = 0;
                docWriter.StartTableRow(rowProps);

                cellProps.PreferredWidth = columnWidths[counter++];
                docWriter.StartTableCell(cellProps);
                docWriter.StartParagraph();
                docWriter.AddTextRun(wod.CompletionDate?.ToShortDateString() ?? string.Empty);
                docWriter.EndParagraph();
                docWriter.EndTableCell();

                cellProps.PreferredWidth = columnWidths[counter++];
                docWriter.StartTableCell(cellProps);
                docWriter.StartParagraph();
                docWriter.AddTextRun(wod.Employee != null ? wod.Employee.FullName : "");
                docWriter.EndParagraph();
                docWriter.EndTableCell();

                cellProps.PreferredWidth = columnWidths[counter++];
                docWriter.StartTableCell(cellProps);
                docWriter.StartParagraph();
                // For UPC 012345 and description Mount, this cell reads UPC 012345 - Mount.
                docWriter.AddTextRun("UPC "+ wod.Product.ProductUPC + " - " + wod.Description);
                docWriter.EndParagraph();
                docWriter.EndTableCell();

                cellProps.PreferredWidth = columnWidths[counter++];
                docWriter.StartTableCell(cellProps);

                ParagraphProperties qtyPropsrl = docWriter.CreateParagraphProperties();
                qtyPropsrl.Alignment = ParagraphAlignment.Right;


                docWriter.StartParagraph(qtyPropsrl );
                docWriter.AddTextRun(wod.Quantity.ToString());
                docWriter.EndParagraph();
                docWriter.EndTableCell();

                // Change to right align for price
                TableCellProperties priceCellProps = docWriter.CreateTableCellProperties();
                // The price cell uses fresh properties, so it carries none of the settings left on
                // the shared cellProps.
                priceCellProps.PreferredWidth = columnWidths[counter++];
                docWriter.StartTableCell(priceCellProps);

                ParagraphProperties pricePropsExp = docWriter.CreateParagraphProperties();
                pricePropsExp.Alignment = ParagraphAlignment.Right;

                docWriter.StartParagraph(pricePropsExp);
                docWriter.AddTextRun(wod.Cost.ToString("C"));
                docWriter.EndParagraph();
                docWriter.EndTableCell();

                docWriter.EndTableRow();
            }


            // The table must be closed before the totals paragraph is written below it.
            docWriter.EndTable();

            // A separate font keeps the bold label from changing the fonts used by the table and
            // headings.
            var totalFont = docWriter.CreateFont();

            // Create Totals Block
            docWriter.StartParagraph();
            docWriter.AddNewLine();
            docWriter.AddNewLine();

            totalFont.Bold = true;
            docWriter.AddTextRun("Total:  ", totalFont);

            // Reset turns bold off, so the amount prints in regular weight after the bold label.
            totalFont.Reset();
            // Sums Cost times Quantity over every active detail, including rows without a product
            // that the table skipped. For example, Cost 25 with Quantity 2 adds 50 while its row
            // shows 25.00. An order with no active details totals 0.
            var totalCost = workOrder.WorkOrderDetails.Where(wod => wod.Active).Sum(wod => wod.Cost * wod.Quantity);
            docWriter.AddTextRun(totalCost.ToString("C"), totalFont);

            // Close out the paragraph
            docWriter.AddNewLine();
            docWriter.EndParagraph();
        }


        #endregion Private Report Methods

        #endregion Generate Save As Dialog Methods
    }
}
