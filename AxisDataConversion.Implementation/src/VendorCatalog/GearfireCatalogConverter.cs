using AxisBusinessService.Interfaces.VendorCatalogServices;
namespace AxisDataConversion.Implementation.VendorCatalog
{
    #region using

    using System.Collections;
    using Axis.Shared.Common.Helpers;
    using System.Collections.Generic;
    using System.ComponentModel.Composition;
    using System.IO;
    using System.Linq;
    using AxisBusinessService.Model.DataModels;
    using AxisBusinessService.Model.GearfireApi;
    using AxisCommonModel;
    using AxisDataConversion.Interfaces.VendorCatalog;
    using Jil;
    using Microsoft.Practices.ServiceLocation;
    using Norrador.Wpf.UI.FrameworkDialogs;
    using Norrador.Wpf.UI.FrameworkDialogs.OpenFile;
    using AxisBusinessService.Excel.Common;
    using System.Windows.Forms;

    #endregion

    /// <summary>
    /// Converter class which deserializes the Gearfire Catalog and 
    /// ensuring that the catalog and excel imports remain cohesive.
    /// <para>
    /// Description : Created converter to parse JSON catalogs and properly store gearfire catalog information.
    /// </para>
    /// </summary>
    [Export(typeof(IGearfireCatalogConverter))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class GearfireCatalogConverter : IGearfireCatalogConverter
    {
        private IModalDialogService _modalDialogService;
        /// <summary>
        /// The dialog service is resolved lazily on first use and then cached for the life of this
        /// instance.
        /// </summary>
        private IModalDialogService ModalDialogService => _modalDialogService ?? (_modalDialogService = ServiceLocator.Current.GetInstance<IModalDialogService>());

        /// <summary>
        /// This method calls the main two helper methods, one for user input and the next to deserialize JSON catalog.
        /// </summary>
        /// <returns>List of catalog items</returns>
        public IEnumerable<GearfireCatalogItem> GetCatalogItems()
        {
            // Displays an Open instance of the common file dialog to the user
            var fullyQualifiedFileName = GetJsonFile();

            // If the users cancel the Open dialog
            if (string.IsNullOrEmpty(fullyQualifiedFileName)) return new List<GearfireCatalogItem>();

            // Returns the catalog items after deserializing the JSON file
            var catalog = DeserializeCatalog(fullyQualifiedFileName);

            // The result comes straight from Jil, so it can be null if the file holds the JSON
            // literal null.
            return catalog;
        }

        /// <summary>
        /// Accepts a file path of the JSON catalog, and returns the deserialized version of the catalog.
        /// </summary>
        /// <param name="filePath">Location of JSON catalog.</param>
        /// <returns>List of Gearfire Catalog Items. This is an internal only type.</returns>
        private static IEnumerable<GearfireCatalogItem> DeserializeCatalog(string filePath)
        {
            // Stream reader to deserialize the json catalog
            using (StreamReader file = new StreamReader(filePath))
            {
                // Jil throws on malformed JSON, and that exception reaches the caller uncaught.
                return JSON.Deserialize<List<GearfireCatalogItem>>(file);
            }
        }

        /// <summary>
        /// Request from the user the valid path to the JSON catalog and returns the file 
        /// path to the caller of the method.
        /// </summary>
        /// <returns>File path as a string of the JSON catalog.</returns>
        private string GetJsonFile()
        {
            // Common open file dialog interface to easily prompt the user for a file path
            var dlg = ServiceLocator.Current.GetInstance<IOpenFileDialog>();

            // Set some workflow dependencies and prompt the user
            dlg.Filter = "JSON documents (.json)|*.json"; // Filter files by extension
            dlg.CheckFileExists = true;
            dlg.CheckPathExists = true;
            dlg.DefaultExt = "json";
            dlg.Multiselect = false;
            // The dialog opens in the folder that holds the running assembly.
            dlg.InitialDirectory = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            dlg.Title = "Load JSON Import";

            // Process open file dialog box results
            var showDialogResult = ModalDialogService.ShowOpenFileDialog(this, dlg);

            if (showDialogResult == DialogResult.OK)
            {
                // Get the selected file name
                string filename = dlg.FileName; // Path as a string
                // The check looks for ".JSON" anywhere in the path, not only at the end, so a name
                // like "a.json.txt" passes.
                if (!filename.ToUpper().Contains(".JSON"))
                {
                    MessageBox.Show("Only .json type files are allowed.");
                    // Returning null here is caught by the same IsNullOrEmpty check the caller
                    // uses for a cancelled dialog.
                    return null;
                }
                else
                {
                    if (!File.Exists(filename))
                    {
                        MessageBox.Show("JSON File Not Found");
                        return null;
                    }
                    else
                    {
                        return filename; // Return file path to be processed later
                    }
                }
            }

            // An empty string means the user cancelled the dialog.
            return string.Empty;
        }

        /// <summary>
        /// Returns 0 when there is no match, and callers treat 0 as "vendor not found".
        /// </summary>
        public int GetGearfireVendor(string vendorCode, IList<VendorModel> vendorList)
        {
            // Trim is called before the empty check, so a null vendorCode throws here.
            vendorCode = vendorCode.Trim().ToLower(); // Format for plucking the vendor out
            if (string.IsNullOrEmpty(vendorCode)) return 0;

            // This is a case-insensitive exact match on the trimmed code, and the first
            // vendor in list order wins.
            var vendorResult = vendorList.FirstOrDefault(x => x.VendorCode.Trim().ToLower() == vendorCode);

            return vendorResult?.VendorId ?? 0;
        }

        /// <summary>
        /// Converts Gearfire Distributor Product items into the family of Product POCOs.
        /// </summary>
        /// <param name="gearfireCatalogProducts"></param>
        /// <returns></returns>
        public List<CatalogItem> ConvertGearfireProductsToCatalogItems(
            IEnumerable<GearfireDistributorProduct> gearfireCatalogProducts)
        {
            // The Gearfire feed has no package or catalog-page data, so fixed defaults fill those
            // fields; Upc is formatted only when present.
            var catalogItems = gearfireCatalogProducts.Select(item => new CatalogItem
            {
                VendorPartNumber = item.product_code,
                ManufacturerPartNumber = item.model,
                Upc = string.IsNullOrEmpty(item.upc) ? string.Empty : UpcHelper.FormatUpc(item.upc),
                Upccheck = "",
                LongDescription = item.title,
                ShortDescription = item.title,
                UnitOfMeasure = "EA",
                CatalogPage = string.Empty,
                Item_class = item.category_desc,
                ManufacturerName = item.manufacturer,
                Cost = item.dealer_cost,
                SuggestedRetailPrice = item.suggested_retail_price.ToString(System.Globalization.CultureInfo.InvariantCulture),
                PackageQuantity = "1",
                PackageUnits = "1",
                PackageMinimum = "1",
                Size = string.Empty,
                Color = string.Empty,
                Weight = string.Empty,
            }).ToList();

            return catalogItems;
        }

        public void ProcessGearfireCatalog(IEnumerable<GearfireDistributorCatalog> gearfireCatalogs, ICollection<string> badVendorCodesList, 
            IList<VendorModel> unfilteredVendorList, IExcelVendorCatalogUpdateService excelVendorCatalogUpdateService)
        {
            foreach (var distributor in gearfireCatalogs)
            {
                var vendorCode = distributor.Distributor; // Gets the vendor code for the distributor
                // Distributors with no code are skipped entirely and are not added to the bad-code
                // list.
                if (string.IsNullOrEmpty(vendorCode)) continue;
                // Get the vendor from the database
                var vendorId = this.GetGearfireVendor(vendorCode, unfilteredVendorList);

                // Add no match bad values to list, else update the catalog of the found vendor
                if (vendorId == 0)
                {
                    // Unmatched codes are collected for the caller to report, and processing
                    // continues with the next distributor.
                    badVendorCodesList.Add(vendorCode);
                    continue;
                }

                // If Products is null, AsEnumerable passes it through and the Select inside the
                // conversion throws.
                var catalogItems = this.ConvertGearfireProductsToCatalogItems(distributor.Products.AsEnumerable());

                //Update the Vendor Catalog
                excelVendorCatalogUpdateService.UpdateVendorCatalog(vendorId, catalogItems);
            }
        }
    }
}
