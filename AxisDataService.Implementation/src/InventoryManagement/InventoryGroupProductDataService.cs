/*
 * Reads and updates stock-taking data for inventory groups through Entity Framework, where each
 * group lists products and each group product can hold one count row per machine. Each method
 * opens its own TALLARIOEntities context and disposes it before returning, so no context or
 * tracked state is shared between calls. Company and store come from injected settings, read again
 * on every access. The local machine name picks out this terminal's count among the rows summed
 * into a product's total. A group product is treated as open until its ProductStockAdjustmentID is
 * set, which marks its count as submitted.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Data.Entity;
using System.Linq;
using FenveNor.Services.Core.Configuration;
using TALLARIO.DataLayer;
using AxisBusinessService.InventoryManagement.Model;
using AxisBusinessService.Model.InventoryManagement;
using AxisDataService.Interfaces.InventoryManagement;

namespace AxisDataService.Implementation.InventoryManagement
{
    /// <summary>
    /// NonShared means the container creates a new instance for each import rather than handing out
    /// one shared object.
    /// </summary>
    [Export(typeof(IInventoryGroupProductDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class InventoryGroupProductDataService : IInventoryGroupProductDataService
    {
        private readonly ICompanyStoreSettings _companyStoreSettings;
        private readonly IEmployeeSettings _employeeSettings;
        /// <summary>
        /// These properties read the settings on every access, so a company or store change made
        /// after construction is seen by later queries.
        /// </summary>
        private int CompanyId => _companyStoreSettings.CompanyId;
        private int StoreId => _companyStoreSettings.StoreId;
        private int EmployeeId => _employeeSettings.EmployeeId;
        /// <summary>
        /// Identifies this terminal's own count row among the per-machine rows of a group product.
        /// </summary>
        private static string CurrentMachineName => Environment.MachineName;

        [ImportingConstructor]
        public InventoryGroupProductDataService(ICompanyStoreSettings companyStoreSettings, IEmployeeSettings employeeSettings)
        {
            _companyStoreSettings = companyStoreSettings;
            _employeeSettings = employeeSettings;
        }

        /// <summary>
        /// Get all the Ids of the Products in Active Inventory Groups.
        /// </summary>
        public List<long> GetActiveStockTakingProductIds()
        {
            using (TALLARIOEntities db = new TALLARIOEntities())
            {
                // SelectMany flattens the product ids of every group whose stock taking is not
                // complete. A product in two open groups appears twice, because duplicates are not
                // removed.
                return db.InventoryGroups
                    .Where(ig => ig.IsStockTakingComplete == false)
                    .SelectMany(x => x.InventoryGroupProducts.Select(igp => igp.ProductID))
                    .ToList();
            }
        }

        public bool AnyProductCountSubmitted(int groupId)
        {
            using (TALLARIOEntities db = new TALLARIOEntities())
            {
                // True once any product of the group has a stock adjustment linked, that is, has
                // been submitted. An unknown or empty group gives false.
                return db.InventoryGroupProducts.Any(x => x.InventoryGroupID == groupId && x.ProductStockAdjustmentID != null);
            }
        }

        public bool AnyProductCountEntered(long inventoryGroupProductId)
        {
            using (TALLARIOEntities db = new TALLARIOEntities())
            {
                // True if any machine has saved a count row for this group product.
                return db.InventoryGroupProductByMachines.Any(i => i.InventoryGroupProductID == inventoryGroupProductId);
            }
        }

        /// <summary>
        /// Return all the products associated with the passed Product Ids, showing the active group they are linked to
        /// </summary>
        public List<ProductErrorUIModel> GetProductInformationByIDs(List<long> productIds)
        {
            using (TALLARIOEntities db = new TALLARIOEntities())
            {
                // Contains becomes a SQL IN list, so an empty list yields an empty result.
                // GroupName is taken from a group link whose count is not yet submitted, and is
                // null when there is none. No order is applied, so if several such links exist the
                // chosen group is not fixed.
                return db.Products
                    .Where(p => productIds.Contains(p.ProductID))
                    .Select(p => new ProductErrorUIModel
                    {
                        ProductId = p.ProductID,
                        ProductUpc = p.ProductUPC,
                        ProductDescription = p.ProductDescription,
                        GroupName = p.InventoryGroupProducts.Where(x => x.ProductStockAdjustmentID == null)
                            .Select(y => y.InventoryGroup)
                            .Select(x => x.GroupName)
                            .FirstOrDefault()
                    })
                    .ToList();
            }
        }

        public int GetProductTotalCount(long productId)
        {
            using (TALLARIOEntities db = new TALLARIOEntities())
            {
                // The id is matched against InventoryGroupProductID. ToList runs the query, and
                // First then throws InvalidOperationException when no row matches. The machine
                // counts are summed in memory through the navigation property, so a product with
                // no count rows gives 0.
                return db.InventoryGroupProducts
                    .Where(igp => igp.InventoryGroupProductID == productId)
                    .ToList()
                    .First()
                    .InventoryGroupProductByMachines.Sum(x => x.Count);
            }
        }

        /// <summary>
        /// Updates the InventoryGroupProduct with the submitted loss gain reason for inventory count
        /// </summary>
        public void UpdateLossGainReason(long inventoryGroupProductId, string lossGainReason)
        {
            using (TALLARIOEntities db = new TALLARIOEntities())
            {
                var product = db.InventoryGroupProducts.FirstOrDefault(x => x.InventoryGroupProductID == inventoryGroupProductId);
                // An unknown id is ignored without error, and nothing is saved.
                if (product != null)
                {
                    product.StockDiscrepancyReason = lossGainReason;
                    db.SaveChanges();
                }
            }
        }

        public IList<string> GetActiveProductUPCsByGroupId(int groupId)
        {
            using (TALLARIOEntities db = new TALLARIOEntities())
            {
                // Only products whose count has not been submitted are returned, as their UPC
                // strings.
                return db.InventoryGroupProducts
                    .Where(x => x.InventoryGroupID == groupId && x.ProductStockAdjustmentID == null)
                    .Select(x => x.Product.ProductUPC)
                    .ToList();
            }
        }

        /// <summary>
        /// Gets all Active Stock Gain Reasons
        /// </summary>
        public List<StockDiscrepancyReason> GetAllStockGainReasons()
        {
            using (TALLARIOEntities db = new TALLARIOEntities())
            {
                // Reasons are limited to the current company and store and to active entries.
                return db.StockDiscrepancyReasons
                         .Where(x => x.CompanyID == CompanyId && x.StoreID == StoreId && x.Active)
                         .ToList();
            }
        }

        public void DeleteInventoryGroupProduct(long inventoryGroupProductId)
        {
            using (TALLARIOEntities db = new TALLARIOEntities())
            {
                var inventoryProductByMachine = db.InventoryGroupProducts.FirstOrDefault(x => x.InventoryGroupProductID == inventoryGroupProductId);
                // Every machine count row is removed, so counts entered on several terminals do
                // not block removal of the group product.
                var countedProducts = db.InventoryGroupProductByMachines.Where(x => x.InventoryGroupProductID == inventoryGroupProductId).ToList();
                // The machine count rows are removed and saved before the group product itself, so
                // no count row still refers to it when it is deleted.
                if (countedProducts.Count > 0)
                {
                    db.InventoryGroupProductByMachines.RemoveRange(countedProducts);
                    db.SaveChanges();
                }
                // Works even when no count rows existed. If the group product is already gone,
                // only the count removal above takes effect.
                if (inventoryProductByMachine != null)
                {
                    db.InventoryGroupProducts.Remove(inventoryProductByMachine);
                    db.SaveChanges();
                }
            }
        }

        public bool IsProductUPCInActiveProductGroup(string productUpc)
        {
            using (TALLARIOEntities db = new TALLARIOEntities())
            {
                // True when the UPC belongs to a group product whose group's stock taking is still
                // open, whether or not that product's count was submitted.
                return db.InventoryGroupProducts
                         .Include(igp => igp.Product)
                         .Include(igp => igp.InventoryGroup)
                         .Any(igp => igp.Product.ProductUPC.Equals(productUpc) 
                                        && igp.InventoryGroup.IsStockTakingComplete == false);
            }
        }

        public bool IsUPCInInventoryGroup(string upc, int inventoryGroupId)
        {
            using (TALLARIOEntities db = new TALLARIOEntities())
            {
                // Matches the UPC within one specific group, regardless of whether the group is
                // complete or the count submitted.
                return db.InventoryGroupProducts
                         .Include(igp => igp.Product)
                         .Include(igp => igp.InventoryGroup)
                         .Any(igp => igp.InventoryGroup.InventoryGroupID == inventoryGroupId 
                                    && igp.Product.ProductUPC.Equals(upc));
            }
        }

        /// <summary>
        /// One row per product of the group: this machine's count and its row, the total of every
        /// machine's count (null until one is entered, which also marks the product counted), the
        /// loss/gain reason entered, the product's stock figures and its latest active stock
        /// adjustment.
        /// </summary>
        public ObservableCollection<InventoryCountModel> GetInventoryCountData(int groupId)
        {
            using (TALLARIOEntities db = new TALLARIOEntities())
            {
                // Read once into a local, so the query captures a plain string value.
                var machineName = CurrentMachineName;
                // One query builds every row. Summing as int? makes an empty set of machine rows
                // give null instead of failing on SQL's NULL sum. For example, counts of 5 and 3
                // give 8, and no rows give null. LastAdjustment is the newest active adjustment by
                // DateStockTaken, or null when the product has none.
                var rows = db.InventoryGroupProducts
                    .Where(igp => igp.InventoryGroupID == groupId)
                    .Select(igp => new
                    {
                        igp.InventoryGroupProductID,
                        igp.ProductID,
                        igp.InventoryGroup.GroupName,
                        igp.StockDiscrepancyReason,
                        MachineCount = igp.InventoryGroupProductByMachines.FirstOrDefault(m => m.MachineName == machineName),
                        TotalCount = igp.InventoryGroupProductByMachines.Sum(m => (int?)m.Count),
                        igp.Product.ProductUPC,
                        igp.Product.ProductDescription,
                        Department = igp.Product.DepartmentAttribute.Name,
                        Manufacturer = igp.Product.ManufacturerAttribute.Name,
                        igp.Product.PhysicalQoH,
                        igp.Product.AverageCost,
                        igp.Product.ValueOnHand,
                        LastAdjustment = db.ProductStockAdjustments
                            .Where(psa => psa.ProductID == igp.ProductID && psa.Active)
                            .OrderByDescending(psa => psa.DateStockTaken)
                            .Select(psa => new
                            {
                                psa.DateStockTaken,
                                psa.QOHActual,
                                Employee = psa.Employee.FirstName + " " + psa.Employee.LastName
                            })
                            .FirstOrDefault()
                    })
                    .OrderBy(x => x.ProductDescription)
                    .ToList();

                // Mapping runs in memory after ToList because the null-conditional reads of
                // MachineCount and LastAdjustment cannot appear in a LINQ expression tree.
                // IsCounted is true as soon as any machine has a row, even one whose count is 0.
                return new ObservableCollection<InventoryCountModel>(rows.Select(x => new InventoryCountModel
                {
                    InventoryGroupProductId = x.InventoryGroupProductID,
                    ProductId = x.ProductID,
                    InventoryGroupProductCurrentMachineId = x.MachineCount?.InventoryGroupProductByMachineID,
                    GroupName = x.GroupName,
                    IsCounted = x.TotalCount != null,
                    ProductUpc = x.ProductUPC,
                    ProductDescription = x.ProductDescription,
                    Department = x.Department,
                    Manufacturer = x.Manufacturer,
                    PhysicalQoH = x.PhysicalQoH,
                    AverageCost = x.AverageCost,
                    ValueOnHand = x.ValueOnHand,
                    MyCount = x.MachineCount?.Count,
                    TotalCount = x.TotalCount,
                    StockLossGainReason = x.StockDiscrepancyReason,
                    LastDateStockTakenOn = x.LastAdjustment?.DateStockTaken,
                    LastStockQohActual = x.LastAdjustment?.QOHActual,
                    LastStockTakingEmployee = x.LastAdjustment?.Employee
                }));
            }
        }

        /// <summary>
        /// The total of every machine's count of each product of the group (null until one is
        /// entered), and whether its count has been submitted as a stock adjustment.
        /// </summary>
        public IEnumerable<InventoryGroupProductTotalCount> GetGroupProductTotalCounts(int groupId)
        {
            using (TALLARIOEntities db = new TALLARIOEntities())
            {
                // The same nullable sum as above, so a product no machine has counted reports null
                // rather than 0.
                return db.InventoryGroupProducts
                    .Where(igp => igp.InventoryGroupID == groupId)
                    .Select(igp => new InventoryGroupProductTotalCount
                    {
                        InventoryGroupProductID = igp.InventoryGroupProductID,
                        TotalCount = igp.InventoryGroupProductByMachines.Sum(m => (int?)m.Count),
                        HasBeenSubmitted = igp.ProductStockAdjustmentID != null
                    })
                    .ToList();
            }
        }

        public bool IsProductStillCountable(long inventoryProductId)
        {
            using (TALLARIOEntities db = new TALLARIOEntities())
            {
                // A group product stays countable only while its row exists, for example until
                // DeleteInventoryGroupProduct removes it.
                return db.InventoryGroupProducts.Any(i => i.InventoryGroupProductID == inventoryProductId);
            }
        }
    }
}
