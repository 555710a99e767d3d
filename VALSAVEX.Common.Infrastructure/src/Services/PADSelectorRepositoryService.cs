/*
 * Reads and soft-deletes products, stock adjustments, attributes and descriptors for the company
 * and store given by the injected settings, and the querying methods open their own
 * TALLARIOEntities context and dispose it before returning. Stock-taking loads go through
 * GetProductListFromBase into the description-filter query. Each loaded product is then paired
 * with its active stock adjustments, and the list is kept in PList so AddProductStockAdjustment
 * can walk it afterwards, which means those steps must run in that order. Attribute and descriptor
 * methods list the ones no product uses and mark chosen ones inactive, and GetProductsList
 * projects filtered products into maintenance rows.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Data.Entity;
using System.Linq;
using System.Windows;
using TALLARIO.DataLayer;
using FenveNor.Services.Core.Configuration;
using Axis.Shared.Common.Helpers;
using AxisCommonModel.InventoryManagement;
using AxisCommonModel.Interfaces;
using VALSAVEX.Common.Infrastructure.Interfaces.PADSelector;
using VALSAVEX.Common.Infrastructure.Models;
using Attribute = TALLARIO.DataLayer.Attribute;

namespace VALSAVEX.Common.Infrastructure.Services
{
    /// <summary>
    /// MEF exports the class under IPADSelectorRepositoryService, and the importing constructor
    /// receives the company and store settings that the queries filter on.
    /// </summary>
    [Export(typeof(IPADSelectorRepositoryService))]
    public class PADSelectorRepositoryService : IPADSelectorRepositoryService
    {
        private readonly ICompanyStoreSettings _companyStoreSettings;

        [ImportingConstructor]
        public PADSelectorRepositoryService(ICompanyStoreSettings companyStoreSettings)
        {
            _companyStoreSettings = companyStoreSettings;
            // SelectedPADList starts empty rather than null, so callers can add to it straight
            // away.
            SelectedPADList = new ObservableCollection<PADRCD>();
        }

        public DateTime? CurrentStockTakingDate { get; set; }

        private IEnumerable<Product> GetProductListFromBase(string descriptionFilterString = null, List<Product> selectedProducts = null)
        {
            IQueryable<Product> productsQueryable = null;

            // Passing no selected products makes the called method query the database rather than
            // filter a supplied list.
            return GetProductsBasedOnPaDsandFilterString(descriptionFilterString, ref productsQueryable, selectedProducts);
        }

        /// <summary>
        /// Holds the latest product list built for stock taking, and AddProductStockAdjustment
        /// reads it, so it must be set before that call.
        /// </summary>
        private List<Product> PList { get; set; }

        public List<Product> GetProductListForSelectedPADListWithStockExcludingCases(ObservableCollection<PADRCD> selectedPadList)
        {
            // Cases are dropped here in memory, after the database query has already returned
            // them.
            PList = GetProductListFromBase().Where(p => p.IsCase == false).ToList();

            using (var context = new TALLARIOEntities())
            {
                // Ordering by ProductID and then by descending adjustment ID puts each product's
                // newest adjustment first, which both the loop below and AddProductStockAdjustment
                // rely on. Employee is eager-loaded because AddProductStockAdjustment reads
                // EmployeeNumber from the chosen adjustment.
                var psaQuery = context.ProductStockAdjustments
                .AsNoTracking()
                .Include(n => n.Product)
                .Include(n => n.Employee)
                .Where(psa => psa.CompanyID == _companyStoreSettings.CompanyId && psa.StoreID == _companyStoreSettings.StoreId && psa.Active)
                .Where(psa => psa.Product.IsStockItem && !psa.Product.IsCase && !psa.Product.IsProductKit)
                .OrderBy(psa => psa.ProductID)
                .ThenByDescending(psa => psa.ProductStockAdjustmentID)
                .ToList();

                // A lookup yields an empty sequence for a missing key, so an adjustment whose
                // product is not in PList falls back to its own loaded Product, and changes made
                // there do not reach the returned list.
                var productsById = PList.ToLookup(p => p.ProductID);
                psaQuery.ForEach(psa =>
                {
                    var product = productsById[psa.ProductID].FirstOrDefault() ?? psa.Product;
                    // Only an adjustment dated today at midnight on the local clock can become
                    // CurrentPSA, and because the newest comes first it is the highest-ID one from
                    // today. For example, adjustments 30 and 20 dated today and 10 dated yesterday
                    // give CurrentPSA 30 and LastPSA 20. With only 20 and 10, both from earlier
                    // days, LastPSA is 20.
                    if (psa.DateStockTaken == DateTime.Now.Date && product.CurrentPSA == null)
                    {
                        product.CurrentPSA = psa;
                        product.IsSelectedForStockTaking = false;
                    }
                    else
                    {
                        if (product.LastPSA == null) product.LastPSA = psa;
                    }
                });  

                // This runs after the loop and overwrites LastPSA on each product in PList with
                // the newest active adjustment for that product, unless that adjustment is its
                // CurrentPSA. The loop's assignments apply to the matching products in PList.
                AddProductStockAdjustment(psaQuery);

                return PList;
            }
        }

        public List<Product> GetProductsBasedOnPaDsandFilterString(string descriptionFilterString, ref IQueryable<Product> productsQueryable, List<Product> selectedProducts = null)
        {
            // The context is not wrapped in using and is disposed after the query runs, so ToList
            // must come first. With proxy creation off, the returned products are plain objects
            // that cannot lazy-load, which is why the pricing season details are eager-loaded with
            // Include.
            var context = new TALLARIOEntities();

            context.Configuration.ProxyCreationEnabled = false;

            IQueryable<Product> plist;

            // With no supplied list the filter runs against the database. A supplied list is
            // filtered in memory by company, store and non-blank UPC only, without the Membership
            // and range-class conditions.
            if (selectedProducts == null)
            {
                plist = context.Products
                    .Include(n => n.ProductPricingSeasonDetails)
                    .Include(n => n.ProductPricingSeasonDetails.Select(p => p.ProductPricingSeason))
                    .Where(n => n.CompanyID == _companyStoreSettings.CompanyId && n.StoreID == _companyStoreSettings.StoreId && (n.ProductUPC.Trim() != string.Empty) &&
                    n.ManufacturerReference != "Membership" && n.RangeClassTypes.Any() == false);
            }
            else
            {
                plist = selectedProducts.Where(n => n.CompanyID == _companyStoreSettings.CompanyId && n.StoreID == _companyStoreSettings.StoreId && (n.ProductUPC.Trim() != string.Empty)).AsQueryable();
            }
                        
            // Blank or whitespace filters are ignored. On a supplied list, Contains is ordinal
            // string matching and therefore case-sensitive.
            if (!string.IsNullOrWhiteSpace(descriptionFilterString))      // Search the filtered results...
            {
                plist = plist.Where(n => n.ProductDescription.Contains(descriptionFilterString.Trim()));
            }

            // Both branches drop inactive products and kits, and Distinct removes repeated entries
            // before the list is sorted by UPC.
            plist = plist.Where(p => p.Active == true && p.IsProductKit == false).Distinct().OrderBy(p => p.ProductUPC);

            var productQuery = plist.ToList();
            context.Dispose();
            return productQuery;
        }

        private void AddProductStockAdjustment(List<ProductStockAdjustment> psaquery)
        {
            // The ordering of psaquery makes FirstOrDefault pick each product's newest active
            // adjustment, and products with no adjustment keep their values.
            foreach (var item in PList)
            {
                var qry = psaquery.Where(psa => psa.ProductID == item.ProductID).FirstOrDefault();

                if(qry != null)
                {
                    // The reference comparison works because CurrentPSA was taken from this same
                    // psaquery list. LastCountUpdateUser is set even when the newest adjustment is
                    // today's CurrentPSA.
                    if (qry != item.CurrentPSA) item.LastPSA = qry;
                    item.LastCountUpdateUser = qry.Employee.EmployeeNumber;
                }                
            }
        }

        public List<Attribute> GetUnusedAttributes()
        {
            using (var context = new TALLARIOEntities())
            {
                // Selects active attributes of this company and store that no product attribute
                // descriptor references and whose name is absent from RequiredAttributes. That
                // last check compares names only, not company or store.
                return context.Attributes
                    .AsNoTracking()
                    .Where(at => at.CompanyID == _companyStoreSettings.CompanyId &&
                                 at.StoreID == _companyStoreSettings.StoreId &&
                                 at.Active &&
                                 (!at.ProductAttributeDescriptors.Any()) &&
                                 (!context.RequiredAttributes.Any(ra => ra.AttributeName == at.AttributeName)))
                    .ToList();
            }
        }

        public List<Descriptor> GetUnusedDescriptors()
        {
            using (var context = new TALLARIOEntities())
            {
                // Uses the same selection as GetUnusedAttributes, without the required-name check.
                return context.Descriptors
                    .AsNoTracking()
                    .Where(de => de.CompanyID == _companyStoreSettings.CompanyId && 
                                 de.StoreID == _companyStoreSettings.StoreId && 
                                 de.Active && 
                                 !de.ProductAttributeDescriptors.Any())
                    .ToList();
            }
        }

        public void DeleteAttributes(IEnumerable<Attribute> attList)
        {
            using (var context = new TALLARIOEntities())
            {
                // Materializing once keeps a lazy sequence from being enumerated twice, and an
                // array input is used as it is.
                var attListArray = attList as Attribute[] ?? attList.ToArray();

                var attIds = attListArray.Select(at => at.AttributeID);
                // Rows that are already inactive are not loaded, so passing them again changes
                // nothing.
                var attributeList = context.Attributes
                    .Where(at => attIds.Contains(at.AttributeID) && at.Active).ToList();

                foreach (var currAtt in attListArray)
                {
                    // A row is deactivated only if its store and company also match the caller's
                    // object, so an ID paired with another store is skipped.
                    var att = attributeList.FirstOrDefault(at => at.AttributeID == currAtt.AttributeID
                                                                 && at.StoreID == currAtt.StoreID
                                                                 && at.CompanyID == currAtt.CompanyID);
                    
                    if (att != null)
                    {
                        // Deletion is soft: the row stays with Active set to false, which hides it
                        // from GetUnusedAttributes.
                        att.Active = false;
                    }
                }

                // A single SaveChanges writes every deactivation together, and an empty input
                // saves nothing.
                context.SaveChanges();
            }
        }

        public void DeleteDescriptors(IEnumerable<Descriptor> descList)
        {
            using (var context = new TALLARIOEntities())
            {
                // Mirrors DeleteAttributes for descriptors: one materialization, matching on ID,
                // store and company, then soft deactivation and a single save.
                var descListArray = descList as Descriptor[] ?? descList.ToArray();

                var descIds = descListArray.Select(desc => desc.DescriptorID);
                var descriptorList = context.Descriptors
                    .Where(desc => descIds.Contains(desc.DescriptorID) && desc.Active).ToList();
            
                foreach (var currDesc in descListArray)
                {
                    var desc = descriptorList.FirstOrDefault(de => de.DescriptorID == currDesc.DescriptorID
                                                                 && de.StoreID == currDesc.StoreID
                                                                 && de.CompanyID == currDesc.CompanyID);

                    if (desc != null)
                    {
                        desc.Active = false;
                    }
                }

                context.SaveChanges();
            }
        }

        public ObservableCollection<ProductMaintenanceModel> GetProductsList(IEnumerable<IDescriptorModel> selectedAttributeDescriptors, bool showInactive)
        {
            using (var context = new TALLARIOEntities())
            {
                IQueryable<Product> productList = context.Products
                    .Where(n => n.CompanyID == _companyStoreSettings.CompanyId && n.StoreID == _companyStoreSettings.StoreId &&
                                n.ProductUPC.Trim() != string.Empty &&
                                n.ManufacturerReference != "Membership" &&
                                n.RangeClassTypes.Any() == false &&
                                n.IsProductKit == false &&
                                (showInactive || n.Active));

                // IDs from all selected descriptors are flattened. If none are selected, or they
                // hold no IDs, no product filter applies and every product meeting the conditions
                // above is returned. For example, descriptors holding IDs {1,2} and {2,5} restrict
                // results to products 1, 2 and 5.
                var productIDs = selectedAttributeDescriptors.SelectMany(desc => desc.ProductIDs).ToList();

                if (productIDs.Any()) 
                    productList = productList.Where(product => productIDs.Contains(product.ProductID));
                

                // Projecting inside the query selects only these columns, and
                // ToObservableCollection runs the query before the context is disposed.
                return productList.Select(prod => new ProductMaintenanceModel
                {
                    ProductID = prod.ProductID,
                    ProductUPC = prod.ProductUPC,
                    ItemNumber = prod.ItemNmbr,
                    ManufacturerNumber = prod.ManufacturerReference,
                    Description = prod.ProductDescription,
                    ReceiptDescription = prod.ShortDescription,
                    Price = prod.Price,
                    LastCost = prod.LastCost,
                    PhysicalQoH = prod.PhysicalQoH,
                    MinQty = prod.MinLevel,
                    QoHMinQty = prod.QOHMIN,
                    MaxQty = prod.MaxLevel,
                    QoHMaxQty = prod.MAXQOH,
                    Active = prod.Active
                }).ToObservableCollection();
            }
        }

        public ObservableCollection<PADRCD> SelectedPADList { get; set; }

        public bool SubscribeToDisableEnableFilterEvent { get; set; }
    }
}
