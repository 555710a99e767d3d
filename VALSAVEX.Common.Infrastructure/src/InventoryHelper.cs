/*
 * Prints inventory labels by building text command strings for a label printer and sending them
 * raw to a Windows print queue. Both public entry points read the company and store from the
 * service locator and look up an active printer row by a fixed name for that company and store.
 * They match the row's location text against the installed printer names and let its LabelOption
 * pick one of three private layout builders. Product labels batch every copy of every product into
 * a single send, while firearm labels send each copy as its own job. Send failures are logged, not
 * shown, while missing set-up and bad counts are reported in message boxes.
 */
using TALLARIO.DataLayer;
using Axis.Shared.Common.Logging;
using Microsoft.Practices.ServiceLocation;
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.Windows;
using FenveNor.Services.Core.Configuration;

namespace VALSAVEX.Common.Infrastructure
{
    /// <summary>
    /// Holds only static methods and no fields. Product printing opens its own data context, while
    /// firearm printing works on the context its caller supplies.
    /// </summary>
    public class InventoryHelper
    {

        //print product label
        public static void PrintProductLabels(IEnumerable<long> productIDs, int numberToPrint)
        {
            // The company and store IDs from these settings filter every lookup below and are
            // passed on to the layout builders. The locator must have ICompanyStoreSettings
            // registered before this runs.
            ICompanyStoreSettings companyStoreSettings = ServiceLocator.Current.GetInstance<ICompanyStoreSettings>();            
            // The context lives only for this call. It is handed to the chosen builder, which runs
            // its product and company queries against it before disposal.
            using (TALLARIOEntities context = new TALLARIOEntities())
            {
                string printDevice = string.Empty;
                // SingleOrDefault returns null when no active row named ProductLabelPrinter exists
                // for this company and store, and throws if more than one does.
                var printers = context.AxisPrinters.SingleOrDefault(ap => ap.Active && ap.CompanyID == companyStoreSettings.CompanyId && ap.StoreID == companyStoreSettings.StoreId && ap.PrinterName.Equals("ProductLabelPrinter"));
                if (printers == null)
                {
                    System.Windows.MessageBox.Show("Printer information not defined in set-up.");
                    return;
                }
                // A row with an empty location cannot be matched to a queue, so printing stops
                // with the same message as a missing row.
                if (printers.PrinterLocation.Equals(string.Empty))
                {
                    System.Windows.MessageBox.Show("Printer information not defined in set-up.");
                    return;
                }

                // Picks the first installed printer whose name contains the configured location,
                // ignoring case. For example, a location of "label" matches a queue named "Front
                // LABEL Desk". If nothing matches, printDevice stays empty and is still passed to
                // the builder.
                foreach (string printerName in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
                {
                    if (printerName.ToUpper().Contains(printers.PrinterLocation.ToUpper()))
                    {
                        printDevice = printerName;
                        break;
                    }
                }

                // LabelOption chooses the layout. Any value other than 1, 2 or 3 prints nothing
                // and shows no message.
                switch (printers.LabelOption)
                {
                    case 1:
                        PrintProductLabel1(productIDs, numberToPrint, companyStoreSettings.CompanyId, companyStoreSettings.StoreId, context, printDevice);
                        break;
                    case 2:
                        PrintProductLabel2(productIDs, numberToPrint, companyStoreSettings.CompanyId, companyStoreSettings.StoreId, context, printDevice);
                        break;            
                    case 3:
                        PrintProductLabel3(productIDs, numberToPrint, companyStoreSettings.CompanyId, companyStoreSettings.StoreId, context, printDevice);
                        break;
                    default:
                        break;
                }

            };
        }

        /// <summary>
        /// Layout 1 product label: barcode at the top, description on one or two lines, price and
        /// company name, all unrotated at x=280. One command block per copy per product is appended
        /// to one buffer, and the whole buffer goes to the printer in a single send.
        /// </summary>
        private static void PrintProductLabel1(IEnumerable<long> productIDs, int numberToPrint, int companyId, int storeId, TALLARIOEntities context, string printDevice)
        {
            // A zero or negative count only shows a message, and no product is queried.
            if (numberToPrint > 0)
            {
                StringBuilder sb = new StringBuilder();
                foreach (var productId in productIDs)
                {
                    // First throws if the product ID is not found for this company. This aborts
                    // the whole batch before anything is sent, because only the send below is
                    // inside the try.
                    Product product = context.Products.First(pp => pp.CompanyID == companyId && pp.ProductID == productId);

                    // Each copy repeats the full command block, so numberToPrint of 3 for 2
                    // products yields 6 label blocks in the buffer.
                    for (int nbrCtr = 0; nbrCtr < numberToPrint; nbrCtr++)
                    {
                        //Print command
                        sb.AppendLine("N");

                        //Print UPC barcode
                        sb.AppendLine("B280,0,0,1,2,2,40,B,\"" + product.ProductUPC + "\"");

                        // Descriptions of up to 18 characters go on one line at y=90. Longer ones
                        // are word-wrapped onto two lines at y=75 and y=100.
                        string description = product.ProductDescription;
                        if (description.Length > 18)
                        {
                            //Split the description over two lines

                            string[] descWords = description.Split(' ');
                            // Words join the first line while word length plus current line length
                            // stays under 19. For "Deluxe Stainless Steel Water Bottle 32oz" the
                            // first line is "Deluxe Stainless " (adding Steel would reach 22) and
                            // the second is "Steel Water Bottle ". 32oz is left off because 4 + 19
                            // reaches the limit.
                            int ctr = 0;
                            string firstLine = string.Empty;
                            for (ctr = 0; ctr < descWords.Length; ctr++)
                            {
                                // The current length already counts the trailing spaces, so a
                                // finished line is at most 19 characters including its last space.
                                if ((descWords[ctr].Length + firstLine.Length) >= 19)
                                    break;

                                firstLine += descWords[ctr];
                                firstLine += " ";
                            }

                            string secondLine = string.Empty;
                            // The loop continues from the word that stopped the first line, so no
                            // word repeats. Words that fit on neither line are not printed.
                            for (; ctr < descWords.Length; ctr++)
                            {
                                if ((descWords[ctr].Length + secondLine.Length) >= 19)
                                    break;

                                secondLine += descWords[ctr];
                                secondLine += " ";
                            }

                            //Print Description
                            sb.AppendLine("A280,75,0,4,1,1,N,\"" + firstLine.Replace("\"", "\\\"") + "\"");
                            // Double quotes inside the text are escaped with a backslash so they
                            // do not close the quoted field of the command.
                            sb.AppendLine("A280,100,0,4,1,1,N,\"" + secondLine.Replace("\"", "\\\"") + "\"");

                        }
                        else
                        {
                            //Print Description
                            sb.AppendLine("A280,90,0,4,1,1,N,\"" + description.Replace("\"", "\\\"") + "\"");
                        }
                        // The description variable is reused for the price text. Format "N"
                        // follows the current culture, e.g. 1234.5 becomes "1,234.50" under en-US,
                        // and the result is capped at 19 characters.
                        description = product.Price.ToString("N");
                        //trim the description if too long
                        if (description.Length > 19)
                            description = description.Substring(0, 19);
                        //Print Price
                        sb.AppendLine("A280,130,0,4,1,1,N,\"$" + description + "\"");

                        // The company name is queried again for every copy and cut to 19
                        // characters. First throws if no active company row exists for the ID.
                        description = context.Companies.First(c => c.Active && c.CompanyID == companyId).CompanyName;
                        if (description.Length > 19)
                            description = description.Substring(0, 19);

                        //print Store name
                        sb.AppendLine("A280,160,0,3,1,1,N,\"" + description + "\"");

                        //Print
                        sb.AppendLine("P1");
                    }
                }
                // Only the send is guarded. A failure is logged and the method returns normally,
                // so the user sees no error for a failed print.
                try
                {
                    RawPrinterHelper.SendStringToPrinter(printDevice, sb.ToString());
                }
                catch (Exception oEx)
                {
                    Axis.Shared.Common.Logging.LogManager.WriteException(oEx, "Exception Occurred:");
                }
            }
            else
            {
                System.Windows.MessageBox.Show("Value entered must be greater than 0");
            }
        }

        /// <summary>
        /// Layout 2 follows layout 1's flow but starts at x=240. It wraps descriptions longer than
        /// 22 characters at a 25-character limit in the smaller font 3, prints the price in font 5
        /// and has no company-name line.
        /// </summary>
        private static void PrintProductLabel2(IEnumerable<long> productIDs, int numberToPrint, int companyId, int storeId, TALLARIOEntities context, string printDevice)
        {
            if (numberToPrint > 0)
            {
                StringBuilder sb = new StringBuilder();
                foreach (var productId in productIDs)
                {
                    Product product = context.Products.First(pp => pp.CompanyID == companyId && pp.ProductID == productId);

                    for (int nbrCtr = 0; nbrCtr < numberToPrint; nbrCtr++)
                    {
                        //Print command
                        sb.AppendLine("N");

                        //Print UPC barcode
                        sb.AppendLine("B240,0,0,1,2,2,40,B,\"" + product.ProductUPC + "\"");

                        string description = product.ProductDescription;
                        // A long description uses font 3 on lines at y=75 and y=100; a short one
                        // uses font 4 on a single line at y=75.
                        if (description.Length > 22)
                        {
                            //Split the description over two lines

                            string[] descWords = description.Split(' ');
                            int ctr = 0;
                            string firstLine = string.Empty;
                            for (ctr = 0; ctr < descWords.Length; ctr++)
                            {
                                // Same wrap rule as layout 1 with a limit of 25. A word is added
                                // while its length plus the line so far is under 25, so a line
                                // holds at most 25 characters with its trailing space.
                                if ((descWords[ctr].Length + firstLine.Length) >= 25)
                                    break;

                                firstLine += descWords[ctr];
                                firstLine += " ";
                            }

                            string secondLine = string.Empty;
                            for (; ctr < descWords.Length; ctr++)
                            {
                                if ((descWords[ctr].Length + secondLine.Length) >= 25)
                                    break;

                                secondLine += descWords[ctr];
                                secondLine += " ";
                            }

                            //Print Description
                            sb.AppendLine("A240,75,0,3,1,1,N,\"" + firstLine.Replace("\"", "\\\"") + "\"");
                            sb.AppendLine("A240,100,0,3,1,1,N,\"" + secondLine.Replace("\"", "\\\"") + "\"");

                        }
                        else
                        {
                            //Print Description
                            sb.AppendLine("A240,75,0,4,1,1,N,\"" + description.Replace("\"", "\\\"") + "\"");
                        }
                        // The price keeps the 19-character cap even though it is drawn here in the
                        // larger font 5 at y=130.
                        description = product.Price.ToString("N");
                        //trim the description if too long
                        if (description.Length > 19)
                            description = description.Substring(0, 19);
                        //Print Price
                        sb.AppendLine("A240,130,0,5,1,1,N,\"$" + description + "\"");

                        //Print
                        sb.AppendLine("P1");
                    }
                }
                // As in the other layouts, the whole batch goes in one send, and a failure is only
                // logged.
                try
                {
                    RawPrinterHelper.SendStringToPrinter(printDevice, sb.ToString());
                }
                catch (Exception oEx)
                {
                    Axis.Shared.Common.Logging.LogManager.WriteException(oEx, "Exception Occurred:");
                }
            }
            else
            {
                System.Windows.MessageBox.Show("Value entered must be greater than 0");
            }
        }

        /// <summary>
        /// Layout 3 sets the third command field to 1 on every text and barcode line, turning the
        /// layout sideways, so successive lines move to smaller x instead of larger y. The barcode
        /// is at x=530, the description at 450 and 420 (440 when short) and the price at 370.
        /// </summary>
        private static void PrintProductLabel3(IEnumerable<long> productIDs, int numberToPrint, int companyId, int storeId, TALLARIOEntities context, string printDevice)
        {
            if (numberToPrint > 0)
            {
                StringBuilder sb = new StringBuilder();
                foreach (var productId in productIDs)
                {
                    Product product = context.Products.First(pp => pp.CompanyID == companyId && pp.ProductID == productId);

                    for (int nbrCtr = 0; nbrCtr < numberToPrint; nbrCtr++)
                    {
                        //Print command
                        sb.AppendLine("N");
                        //Print UPC barcode
                        sb.AppendLine("B530,20,1,1,2,2,50,B,\"" + product.ProductUPC + "\"");

                        string description = product.ProductDescription;
                        // Descriptions over 29 characters are split with a 30-character line
                        // limit. A 40-character description therefore fills the lines at x=450 and
                        // x=420.
                        if (description.Length > 29)
                        {
                            //Split the description over two lines
                            string[] descWords = description.Split(' ');
                            int ctr = 0;
                            string firstLine = string.Empty;
                            for (ctr = 0; ctr < descWords.Length; ctr++)
                            {
                                if ((descWords[ctr].Length + firstLine.Length) >= 30)
                                    break;

                                firstLine += descWords[ctr];
                                firstLine += " ";
                            }

                            string secondLine = string.Empty;
                            for (; ctr < descWords.Length; ctr++)
                            {
                                if ((descWords[ctr].Length + secondLine.Length) >= 30)
                                    break;

                                secondLine += descWords[ctr];
                                secondLine += " ";
                            }

                            //Print Description
                            sb.AppendLine("A450,20,1,4,1,1,N,\"" + firstLine.Replace("\"", "\\\"") + "\"");
                            sb.AppendLine("A420,20,1,4,1,1,N,\"" + secondLine.Replace("\"", "\\\"") + "\"");

                        }
                        else
                        {
                            //Print Description
                            sb.AppendLine("A440,20,1,4,1,1,N,\"" + description.Replace("\"", "\\\"") + "\"");
                        }
                        // Same culture-formatted price as the other layouts, capped at 19
                        // characters and drawn in font 5.
                        description = product.Price.ToString("N");
                        //trim the description if too long
                        if (description.Length > 19)
                            description = description.Substring(0, 19);
                        //Print Price
                        sb.AppendLine("A370,20,1,5,1,1,N,\"$" + description + "\"");

                        //Print
                        sb.AppendLine("P1");
                    }
                }
                try
                {
                    RawPrinterHelper.SendStringToPrinter(printDevice, sb.ToString());
                }
                catch (Exception oEx)
                {
                    Axis.Shared.Common.Logging.LogManager.WriteException(oEx, "Exception Occurred:");
                }
            }
            else
            {
                System.Windows.MessageBox.Show("Value entered must be greater than 0");
            }
        }

        //Firearm <<Start>>
        public static void PrintLabelForFirearm(TALLARIOEntities context, FirearmInventory fInv, int trxCopies = 1)
        {
            // The caller supplies the context, so the cost and market values rounded below stay on
            // entities tracked by the caller's context.
            ICompanyStoreSettings companyStoreSettings = ServiceLocator.Current.GetInstance<ICompanyStoreSettings>();

            //We need the following info to print a label
            //LogNumber, Manufacturer, Model , Caliber, SN , Barrelc Lenght, Action, importer
            //Cost (recent cost), MRSP (or Market Value), Description, Condition, UPC

            //get Costing and Market INfo
            //get store name INfo

            string MARKETVALUE = string.Empty;
            // Values are carried as strings because the builders only paste them into command
            // text. MARKETVALUE is parsed back to decimal inside layouts 1 and 2.
            string COST = string.Empty;
            string NEWUSED = string.Empty;
            string MSRP = string.Empty;
            string COMPANYNAME = string.Empty;

            //Get Market and Cost info
            InboundFirearm inFa = context.InboundFirearms.FirstOrDefault(inf => inf.Active && inf.CompanyID == companyStoreSettings.CompanyId && inf.StoreID == companyStoreSettings.StoreId && inf.InventoryNumber == fInv.InventoryNumber);
            
            // The inbound record is matched by active flag, company, store and the item's
            // InventoryNumber. If none exists, the log number is reported and the method returns
            // before any printer lookup.
            if (inFa != null)
            {
                // NEWUSED is read through the inbound record's own FirearmInventory navigation,
                // not from fInv.
                NEWUSED = inFa.FirearmInventory.NewUsed;

                //Get MSRP
                ProductPrice MSRPPRice = context.ProductPrices.SingleOrDefault(pp => pp.Active && pp.CompanyID == companyStoreSettings.CompanyId && pp.StoreID == companyStoreSettings.StoreId && pp.ProductID == inFa.FirearmInventory.ProductID && pp.PriceType.PriceType1.Equals("MSRP"));

                // SingleOrDefault returns null when no active MSRP price row exists for this
                // product, company and store, which leaves MSRP empty. More than one matching row
                // throws.
                if (MSRPPRice != null)
                {
                    if (MSRPPRice.Price.HasValue)
                    {
                        decimal tempMsrp = (decimal)MSRPPRice.Price;
                        // decimal.Round without a mode rounds midpoints to even, so 10.125 becomes
                        // 10.12 and 10.135 becomes 10.14.
                        tempMsrp = decimal.Round(tempMsrp, 2);
                        MSRP = tempMsrp.ToString();
                    }
                }

                // The rounded values are assigned back onto the inbound entity before being turned
                // into strings.
                inFa.MarketValue = Math.Round(inFa.MarketValue, 2);
                MARKETVALUE = inFa.MarketValue.ToString();

                inFa.Cost = decimal.Round(inFa.Cost, 2);
                COST = inFa.Cost.ToString();
            }
            else
            {
                System.Windows.MessageBox.Show("Log Number " + fInv.InvNbr + " not found");
                return;
            }

            //Get Store Name
            Company cm = context.Companies.SingleOrDefault(cs => cs.Active && cs.CompanyID == companyStoreSettings.CompanyId);

            // A missing company leaves COMPANYNAME empty. Otherwise it is cut to 12 characters, so
            // a 20-character name keeps only its first 12.
            if (cm != null)
            {
                COMPANYNAME = cm.CompanyName;
                if (COMPANYNAME.Length > 12)
                    COMPANYNAME = COMPANYNAME.Substring(0, 12);
            }

            string printDevice = "";

            // Same printer resolution as product labels, but for the row named
            // FirearmLabelPrinter. The empty checks and the case-insensitive substring match below
            // behave the same way.
            var printers = context.AxisPrinters.SingleOrDefault(ap => ap.Active && ap.CompanyID == companyStoreSettings.CompanyId && ap.StoreID == companyStoreSettings.StoreId && ap.PrinterName.Equals("FirearmLabelPrinter"));
            if (printers == null)
            {
                System.Windows.MessageBox.Show("Printer information not defined in set-up.");
                return;
            }
            if (printers.PrinterLocation.Equals(string.Empty))
            {
                System.Windows.MessageBox.Show("Printer information not defined in set-up.");
                return;
            }

            
            // If no installed queue name contains the location, printDevice stays empty and is
            // still passed to the builder.
            foreach (string printerName in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
            {
                if (printerName.ToUpper().Contains(printers.PrinterLocation.ToUpper()))
                {
                    printDevice = printerName;
                    break;
                }
            }
            

            // Ensures the later decimal.Parse in layouts 1 and 2 receives a number.
            if(string.IsNullOrEmpty(MARKETVALUE))
            {
                MARKETVALUE = "0.00";
            }


            // LabelOption picks the builder. Values other than 1, 2 or 3 end the method without
            // printing or a message.
            if (printers.LabelOption == 1)
            {
                // Layouts 1 and 2 get each text field trimmed, with null replaced by an empty
                // string so the builders can test and truncate it.
                PrintFirearmLabelOption1(
                    fInv.InvNbr.ToString(),
                    (fInv.Manufacturer ?? "").Trim(),
                    (fInv.Model ?? "").Trim(),
                    (fInv.GaugeCaliber ?? "").Trim(),
                    (fInv.SerialNumber ?? "").Trim(),
                    (fInv.TypeOfAction ?? "").Trim(),
                    (fInv.Importer ?? "").Trim(),
                    (fInv.Description ?? "").Trim(),
                    (fInv.Condition ?? "").Trim(),
                    (fInv.UPC ?? "").Trim(),
                    MARKETVALUE, 
                    COST, 
                    COMPANYNAME, 
                    trxCopies, 
                    printDevice, 
                    NEWUSED, 
                    MSRP);
            }
            else if (printers.LabelOption == 2)
            {
                PrintFirearmLabelOption2(
                    fInv.InvNbr.ToString(),
                    (fInv.Manufacturer ?? "").Trim(), 
                    (fInv.Model ?? "").Trim(),
                    (fInv.GaugeCaliber ?? "").Trim(),
                    (fInv.SerialNumber ?? "").Trim(),
                    (fInv.TypeOfAction ?? "").Trim(), 
                    (fInv.Importer ?? "").Trim(), 
                    (fInv.Description ?? "").Trim(), 
                    (fInv.Condition ?? "").Trim(),
                    (fInv.UPC ?? "").Trim(),
                    MARKETVALUE, 
                    COST, 
                    COMPANYNAME, 
                    trxCopies, 
                    printDevice, 
                    NEWUSED, 
                    MSRP);
            }
            else if (printers.LabelOption == 3)
            {
                // Layout 3 prints a manufacturer reference in the slot the other layouts give the
                // importer. It uses ManufacturerReference when set, else ManufacturerNbr, else an
                // empty string.
                string manuRef = "";
                if (fInv.ManufacturerReference != null)
                {
                    manuRef = fInv.ManufacturerReference;
                }
                else if (fInv.ManufacturerNbr != null)
                {
                    manuRef = fInv.ManufacturerNbr;
                }

                // Barrel length is converted to text here, and importer is passed as the last
                // argument.
                PrintFirearmLabelOption3(
                    fInv.InvNbr.ToString(),
                    fInv.Manufacturer.Trim(), 
                    fInv.Model.Trim(), 
                    fInv.GaugeCaliber.Trim(),
                    fInv.SerialNumber.Trim(), 
                    fInv.TypeOfAction.Trim(), 
                    manuRef, 
                    fInv.Description.Trim(), 
                    fInv.Condition.Trim(),
                    fInv.UPC.Trim(),
                    MARKETVALUE, 
                    COST, 
                    COMPANYNAME, 
                    trxCopies, 
                    printDevice, 
                    NEWUSED, 
                    fInv.BarrelLength.ToString().Trim(), 
                    fInv.Importer.Trim());
            }
        }

        //This is for printing ONLY
        private static void PrintFirearmLabelOption1(string INVENTORYNUMBER, string MANUFACTURER, string MODEL, string GAUGECALIBER,
            string SERIALNUMBER, string TYPEOFACTION, string  IMPORTERNAME, string DESCRIPTION, string CONDITION, string UPC,
            string MARKETVALUE, string COST, string COMPANYNAME, int copies, string printDevice, string NEWUSED, string MSRP)
        {
            // Layout 1 firearm label: rotated lines run from x=715 toward x=160, giving the log
            // barcode, labelled fields, wrapped description, condition, optional UPC, and company
            // name with market value. Each copy builds and sends its own buffer, so copies is the
            // number of separate print jobs, and zero or less prints nothing.
            for (int copyCtr = 0; copyCtr < copies; copyCtr++)
            {
                StringBuilder sb = new StringBuilder();

                sb.AppendLine("N");

                //Print UPC barcode
                sb.AppendLine("B715,30,1,1A,2,2,60,N,\"" + INVENTORYNUMBER + "\"");

                sb.AppendLine("A650,30,1,4,1,1,N,\"Log: " + INVENTORYNUMBER + "\"");

                // Each following field has double quotes escaped, is cut to 19 characters and goes
                // on its own line, starting at x=625 and stepping down by 30 with a short prefix
                // such as MAN: or S/N:.
                string data = MANUFACTURER;
                if (data.Contains("\""))
                {
                    data = data.Replace("\"", "\\\"");
                }
                if (data.Length > 19)
                    data = data.Substring(0, 19);
                sb.AppendLine("A625,30,1,4,1,1,N,\"MAN: " + data + "\"");

                data = MODEL;
                if (data.Contains("\""))
                {
                    data = data.Replace("\"", "\\\"");
                }
                if (data.Length > 19)
                    data = data.Substring(0, 19);
                sb.AppendLine("A595,30,1,4,1,1,N,\"MOD: " + data + "\"");

                data = GAUGECALIBER;
                if (data.Contains("\""))
                {
                    data = data.Replace("\"", "\\\"");
                }
                if (data.Length > 19)
                    data = data.Substring(0, 19);
                sb.AppendLine("A565,30,1,4,1,1,N,\"CAL: " + data + "\"");

                data = SERIALNUMBER;
                if (data.Contains("\""))
                {
                    data = data.Replace("\"", "\\\"");
                }
                if (data.Length > 19)
                    data = data.Substring(0, 19);
                sb.AppendLine("A535,30,1,4,1,1,N,\"S/N: " + data + "\"");

                data = TYPEOFACTION;
                if (data.Length > 19)
                    data = data.Substring(0, 19);
                sb.AppendLine("A505,30,1,4,1,1,N,\"TYP: " + data + "\"");

                data = IMPORTERNAME;
                if (data.Contains("\""))
                {
                    data = data.Replace("\"", "\\\"");
                }
                if (data.Length > 19)
                    data = data.Substring(0, 19);
                sb.AppendLine("A475,30,1,4,1,1,N,\"IMP: " + data + "\"");

                // The description gets a DESC: prefix and is word-wrapped. Lines start at x=450
                // and step down by 25 while x stays above 275, so at most 7 lines (450 down to
                // 300) are written. Each line takes words while its length plus the next word is
                // under 26.
                string fullLabel = "DESC: " + DESCRIPTION;
                string[] descWords = fullLabel.Split(' ');
                int cntr = descWords.Length;
                int ctr = 450;
                int wordCtr = 0;
                string currentline = "";
                while (ctr > 275 && wordCtr < descWords.Length)
                {
                    sb.AppendLine("A" + ctr.ToString() + ",5,1,3,1,1,N,\"");
                    currentline = "";
                    // Adds words with a trailing space until the next one would reach the limit.
                    // That line is then escaped and closed, and the outer loop moves to the next x
                    // position.
                    while (wordCtr < cntr)
                    {
                        if (currentline.Length + descWords[wordCtr].Length < 26)
                        {
                            currentline += descWords[wordCtr] + " ";
                            wordCtr++;
                        }
                        else
                        {
                            currentline = currentline.Replace("\"", "\\\"");
                            sb.AppendLine(currentline + "\"");
                            break;
                        }
                    }
                    ctr -= 25;
                }
                // When the words ran out inside the inner loop, the last line has not been written
                // yet; this escapes it and closes its quote.
                currentline = currentline.Replace("\"", "\\\"");
                sb.AppendLine(currentline + "\"");

                data = CONDITION;
                if (data.Contains("\""))
                {
                    data = data.Replace("\"", "\\\"");
                }
                // Condition is escaped but printed at full length.
                sb.AppendLine("A272,30,1,4,1,1,N,\"COND: " + data + "\"");

                //Print UPC barcode
                try
                {
                    // The UPC barcode and its "UPC" caption are added only for a non-blank UPC.
                    if (!string.IsNullOrWhiteSpace(UPC))
                    {
                        sb.AppendLine("A185,30,1,4,1,1,N,\"UPC\"");
                        sb.AppendLine("B250,20,1,1,2,2,60,B,\"" + UPC + "\"");
                    }
                }
                catch (Exception oEx)
                {
                    LogManager.WriteException(oEx, "Exception Occurred:");
                }


                // decimal.Parse reads the text in the current culture. Values from the caller are
                // already rounded to two places, so this rounding leaves them unchanged.
                decimal nMARKETVALUE = decimal.Parse(MARKETVALUE);
                nMARKETVALUE = Math.Round(nMARKETVALUE, 2);

                sb.AppendLine("A160,30,1,4,1,1,N,\"" + COMPANYNAME + " $" + nMARKETVALUE + "\"");
                
                //Print
                sb.AppendLine("P1");

                try
                {
                    // A failed send is logged and the next copy is still attempted.
                    RawPrinterHelper.SendStringToPrinter(printDevice, sb.ToString());
                }
                catch (Exception oEx)
                {
                    Axis.Shared.Common.Logging.LogManager.WriteException(oEx, "Exception Occurred:");
                }
            }
        }

        private static void PrintFirearmLabelOption2(string INVENTORYNUMBER, string MANUFACTURER, string MODEL, string GAUGECALIBER,
            string SERIALNUMBER, string TYPEOFACTION, string IMPORTERNAME, string DESCRIPTION, string CONDITION, string UPC,
            string MARKETVALUE, string COST, string COMPANYNAME, int copies, string printDevice, string NEWUSED, string MSRP)
        {
            // Layout 2 places fields at fixed x positions, not in buffer order. The log barcode is
            // at 220 with log text at 150; serial, status, caliber and action run from 500 down to
            // 410, and a second log line sits at 330. Cost is a short barcode at 300, the wrapped
            // description starts at 600, the UPC barcode is at 700 and the market value at 270. As
            // in layout 1, each copy is a separate job.
            for (int copyCtr = 0; copyCtr < copies; copyCtr++)
            {
                StringBuilder sb = new StringBuilder();

                sb.AppendLine("N");

                //Print UPC barcode
                sb.AppendLine("B220,30,1,1A,2,2,60,N,\"" + INVENTORYNUMBER + "\"");

                //Print Serial
                string data = INVENTORYNUMBER;
                // This first log line keeps at most 10 characters, while the later log line keeps
                // up to 19.
                if (data.Length > 10)
                    data = data.Substring(0, 10);
                sb.AppendLine("A150,30,1,3,1,1,N,\"Log: " + data + "\"");

                //Print Serial
                data = SERIALNUMBER;
                if (data.Contains("\""))
                {
                    data = data.Replace("\"", "\\\"");
                }
                if (data.Length > 19)
                    data = data.Substring(0, 19);
                sb.AppendLine("A500,30,1,2,1,1,N,\"Serial: " + data + "\"");

                //Print Status
                data = NEWUSED ?? "";
                // NEWUSED can arrive null, so it is replaced by an empty string before its length
                // is read.
                if (data.Length > 19)
                    data = data.Substring(0, 19);
                sb.AppendLine("A470,30,1,2,1,1,N,\"Status: " + data + "\"");

                //Print Cal
                data = GAUGECALIBER;
                if (data.Contains("\""))
                {
                    data = data.Replace("\"", "\\\"");
                }
                if (data.Length > 19)
                    data = data.Substring(0, 19);
                sb.AppendLine("A440,30,1,2,1,1,N,\"Calib: " + data + "\"");

                //Print Type
                data = TYPEOFACTION;
                if (data.Length > 19)
                    data = data.Substring(0, 19);
                // Action is drawn in font 3, while the neighbouring fields use font 2.
                sb.AppendLine("A410,30,1,3,1,1,N,\"Action: " + data + "\"");

                //Print InvNumber
                data = INVENTORYNUMBER;
                if (data.Length > 19)
                    data = data.Substring(0, 19);
                sb.AppendLine("A330,30,1,2,1,1,N,\"Log: " + data + "\"");

                //Print Cost
                sb.AppendLine("B300,30,1,1A,2,2,20,N,\"" + COST + "\"");

                //Print Description
                string fullLabel = MANUFACTURER + " " + MODEL + " " + DESCRIPTION;
                // Manufacturer, model and description are joined with spaces and cut to 74
                // characters before wrapping. Lines start at x=600 and step by 25 while above 480,
                // giving at most 5 lines (600 down to 500) of under 28 characters each.
                if (fullLabel.Length > 74)
                    fullLabel = fullLabel.Substring(0, 74);
                string[] descWords = fullLabel.Split(' ');
                int cntr = descWords.Length;
                int ctr = 600;
                int wordCtr = 0;
                string currentline = "";
                while (ctr > 480 && wordCtr < descWords.Length)
                {
                    sb.AppendLine("A" + ctr.ToString() + ",30,1,2,1,1,N,\"");
                    currentline = "";
                    while (wordCtr < cntr)
                    {
                        if (currentline.Length + descWords[wordCtr].Length < 28)
                        {
                            currentline += descWords[wordCtr] + " ";
                            wordCtr++;
                        }
                        else
                        {
                            currentline = currentline.Replace("\"", "\\\"");
                            sb.AppendLine(currentline + "\"");
                            break;
                        }
                    }
                    ctr -= 25;
                }
                currentline = currentline.Replace("\"", "\\\"");
                sb.AppendLine(currentline + "\"");

                //Print UPC barcode
                try
                {
                    // The optional UPC barcode takes the outermost position at x=700.
                    if (!string.IsNullOrWhiteSpace(UPC))
                    {
                        sb.AppendLine("B700,20,1,1,2,2,60,B,\"" + UPC + "\"");
                    }
                }
                catch (Exception oEx)
                {
                    LogManager.WriteException(oEx, "Exception Occurred:");
                }

                // Market value is printed alone at x=270 with both size multipliers set to 3,
                // without the company name.
                decimal nMARKETVALUE = decimal.Parse(MARKETVALUE);
                nMARKETVALUE = Math.Round(nMARKETVALUE, 2);

                sb.AppendLine("A270,1,1,3,3,3,N,\" $" + nMARKETVALUE + "\"");

                //Print
                sb.AppendLine("P1");

                try
                {
                    // Each copy is sent separately; a failure is logged and the loop goes on to
                    // the next copy.
                    RawPrinterHelper.SendStringToPrinter(printDevice, sb.ToString());
                }
                catch (Exception oEx)
                {
                    Axis.Shared.Common.Logging.LogManager.WriteException(oEx, "Exception Occurred:");
                }
            }
        }

        private static void PrintFirearmLabelOption3(string INVENTORYNUMBER, string MANUFACTURER, string MODEL, string GAUGECALIBER,
            string SERIALNUMBER, string TYPEOFACTION, string MANUFNO, string DESCRIPTION, string CONDITION, string UPC,
            string MARKETVALUE, string COST, string COMPANYNAME, int copies, string printDevice, string NEWUSED, string BARRELLENGTH, string IMPORTERNAME)
        {
            // Layout 3 starts with the optional UPC barcode at x=700, then the wrapped
            // description, then labelled fields from x=485 down to 275, the log barcode at 220 and
            // log text at 150. Its field widths differ from the other layouts, e.g. 16 for
            // caliber, 10 for barrel length and 20 for manufacturer.
            for (int copyCtr = 0; copyCtr < copies; copyCtr++)
            {
                StringBuilder sb = new StringBuilder();

                sb.AppendLine("N");

                //Print UPC barcode
                try
                {
                    if (!string.IsNullOrWhiteSpace(UPC))
                    {
                        sb.AppendLine("B700,20,1,1,2,2,60,B,\"" + UPC + "\"");
                    }
                }
                catch (Exception oEx)
                {
                    Axis.Shared.Common.Logging.LogManager.WriteException(oEx, "Exception Occurred:");
                }

                //Print Description
                string fullLabel = DESCRIPTION;
                // Only the description is wrapped, after being cut to 95 characters. Lines start
                // at x=600 and step by 30 while above 420, so up to 6 lines (600 down to 450) of
                // under 26 characters each.
                if (fullLabel.Length > 95)
                    fullLabel = fullLabel.Substring(0, 95);
                string[] descWords = fullLabel.Split(' ');
                int cntr = descWords.Length;
                int ctr = 600;
                int wordCtr = 0;
                string currentline = "";
                while (ctr > 420 && wordCtr < descWords.Length)
                {
                    sb.AppendLine("A" + ctr.ToString() + ",0,1,3,1,1,N,\"");
                    currentline = "";
                    while (wordCtr < cntr)
                    {
                        if (currentline.Length + descWords[wordCtr].Length < 26)
                        {
                            currentline += descWords[wordCtr] + " ";
                            wordCtr++;
                        }
                        else
                        {
                            currentline = currentline.Replace("\"", "\\\"");
                            sb.AppendLine(currentline + "\"");
                            break;
                        }
                    }
                    ctr -= 30;
                }
                currentline = currentline.Replace("\"", "\\\"");
                sb.AppendLine(currentline + "\"");

                //Print Serial
                string data = SERIALNUMBER;
                if (data.Contains("\""))
                {
                    data = data.Replace("\"", "\\\"");
                }
                if (data.Length > 17)
                    data = data.Substring(0, 17);
                sb.AppendLine("A485,30,1,3,1,1,N,\"Serial: " + data + "\"");

                //Print Status
                data = NEWUSED ?? "";
                if (data.Length > 17)
                    data = data.Substring(0, 17);
                sb.AppendLine("A455,30,1,3,1,1,N,\"Status: " + data + "\"");

                //Print Cal
                data = GAUGECALIBER;
                if (data.Contains("\""))
                {
                    data = data.Replace("\"", "\\\"");
                }
                if (data.Length > 16)
                    data = data.Substring(0, 16);
                sb.AppendLine("A425,30,1,3,1,1,N,\"Caliber: " + data + "\"");

                //Print Type
                data = TYPEOFACTION;
                if (data.Length > 17)
                    data = data.Substring(0, 17);
                sb.AppendLine("A395,30,1,3,1,1,N,\"Action: " + data + "\"");

                //Print Barrel Length
                data = BARRELLENGTH;
                // Barrel length arrives as text from the caller and is cut to 10 characters.
                if (data.Length > 10)
                    data = data.Substring(0, 10);
                sb.AppendLine("A365,30,1,3,1,1,N,\"Barrel Length: " + data + "\"");

                //Print Manufacturer
                data = MANUFACTURER;
                if (data.Contains("\""))
                {
                    data = data.Replace("\"", "\\\"");
                }
                if (data.Length > 20)
                    data = data.Substring(0, 20);
                sb.AppendLine("A335,30,1,3,1,1,N,\"Mfr: " + data + "\"");

                //Print Model
                data = MODEL;
                if (data.Contains("\""))
                {
                    data = data.Replace("\"", "\\\"");
                }
                if (data.Length > 18)
                    data = data.Substring(0, 18);
                sb.AppendLine("A305,30,1,3,1,1,N,\"Model: " + data + "\"");

                //Print Manufacturer Number
                data = MANUFNO;
                // MANUFNO is the reference chosen by the caller, empty when neither source field
                // was set.
                if (data.Contains("\""))
                {
                    data = data.Replace("\"", "\\\"");
                }
                if (data.Length > 18)
                    data = data.Substring(0, 18);
                sb.AppendLine("A275,30,1,3,1,1,N,\"Mfr #: " + data + "\"");

                //end print Manufacturer Number

                //Print UPC barcode
                sb.AppendLine("B220,30,1,1A,2,2,60,N,\"" + INVENTORYNUMBER + "\"");

                //Print InvNumber
                data = INVENTORYNUMBER;
                // The log text is capped at 10 characters, as in layout 2's first log line.
                if (data.Length > 10)
                    data = data.Substring(0, 10);
                sb.AppendLine("A150,30,1,3,1,1,N,\"Log: " + data + "\"");

                //Print
                sb.AppendLine("P1");

                try
                {
                    // A failed send is logged, and the remaining copies are still sent.
                    RawPrinterHelper.SendStringToPrinter(printDevice, sb.ToString());
                }
                catch (Exception oEx)
                {
                    LogManager.WriteException(oEx, "Exception Occurred:");
                }
            }
        }

    }

    
}
