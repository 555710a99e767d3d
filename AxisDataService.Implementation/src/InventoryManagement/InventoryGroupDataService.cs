/*
 * Reads and writes stock-taking groups and their counts through the entity context, opening a
 * fresh context in each public call. Most queries are scoped by company and store from the
 * settings helper; some group lookups are not. Candidate products are chosen by intersecting
 * selected attribute descriptors. Counts are kept as per-machine rows under each group product,
 * entered one at a time or in bulk from imported rows. Posting sums those rows, sends adjustments
 * to the accounting service, writes stock adjustment records, updates product quantities, then
 * stamps the group and marks it complete once every product is posted.
 */
using System;
using VALSAVEX.Common.Infrastructure.Resources;
using AxisBusinessService.Accounting.Interfaces;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data.Entity;
using System.Linq;
using System.Transactions;
using TALLARIO.DataLayer;
using Axis.Shared.Interfaces;
using AxisBusinessService.Model.Accounting;
using AxisBusinessService.InventoryManagement.Model;
using AxisCommonModel.Interfaces;
using AxisConstantLibrary;
using AxisBusinessService.Model.InventoryManagement;
using AxisDataService.Interfaces.InventoryManagement;
using AxisConstantLibrary.Accounting;
using ProductStockAdjustmentReportModel = AxisBusinessService.Model.InventoryManagement.ProductStockAdjustmentReportModel;

namespace AxisDataService.Implementation.InventoryManagement
{
    /// <summary>
    /// Exported through MEF under its interface; the NonShared policy gives each importer its own
    /// instance. No context or query result is held between calls, so all state lives in the
    /// database and the settings helper.
    /// </summary>
    [Export(typeof(IInventoryGroupDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class InventoryGroupDataService : IInventoryGroupDataService
    {
        /// <summary>
        /// Handed the open context while counts are posted, so it works on the same context as the
        /// posting.
        /// </summary>
        private readonly IAdjustmentService _adjustmentService;
        private readonly IApplicationSettingsHelper _applicationSettingsHelper;

        /// <summary>
        /// These properties call the settings helper on every access rather than caching, so each
        /// query uses the company, store and employee current at call time.
        /// </summary>
        private int CompanyId => _applicationSettingsHelper.GetCompanyId();
        private int StoreId => _applicationSettingsHelper.GetStoreId();

        private int EmployeeId => _applicationSettingsHelper.GetEmployeeId();

        /// <summary>
        /// Together with the employee id, the machine name picks out one count row per group
        /// product in UpdateOrCreateProductCount and RemoveCurrentMachineProductCount.
        /// </summary>
        private static string CurrentMachineName => Environment.MachineName;

        /// <summary>
        /// Local time, not UTC, is stamped on count rows, adjustments and group submit dates.
        /// </summary>
        private static DateTime CurrentDateTime => DateTime.Now;

        [ImportingConstructor]
        public InventoryGroupDataService(IAdjustmentService adjustmentService,
            IApplicationSettingsHelper applicationSettingsHelper)
        {
            _adjustmentService = adjustmentService;
            _applicationSettingsHelper = applicationSettingsHelper;
        }

        /// <summary>
        /// Lists only groups of the current store that are not yet complete. Employee supplies the
        /// created-by name and Employee1 the last-counted-by name, each as first and last name
        /// joined by a space. Count is the number of products in the group, and ToList runs the
        /// query before the context is disposed.
        /// </summary>
        public IEnumerable<InventoryGroupModel> GetInventoryGroups()
        {
            using (var context = new TALLARIOEntities())
            {
                return
                    context.InventoryGroups
                        .Where(ig => ig.CompanyStoreId == StoreId && ig.IsStockTakingComplete == false)
                        .Select(ig => new InventoryGroupModel
                        {
                            GroupId = ig.InventoryGroupID,
                            GroupName = ig.GroupName,
                            CreatedDate = ig.CreatedDate,
                            CreatedBy = ig.Employee.FirstName + " " + ig.Employee.LastName,
                            LastInventoryTakenBy = ig.Employee1.FirstName + " " + ig.Employee1.LastName,
                            IsStockTakingComplete = ig.IsStockTakingComplete,
                            LastCountSubmitDate = ig.LastCountSubmitDate,
                            Count = ig.InventoryGroupProducts.Count
                        }).ToList();
            }
        }

        /// <summary>
        /// Finds a group by id regardless of store or completion and returns null when none exists.
        /// Unlike GetInventoryGroups, CreatedBy and LastInventoryTakenBy hold employee numbers
        /// here, and the last-count employee may be absent, which leaves LastInventoryTakenBy null.
        /// </summary>
        public InventoryGroupModel GetInventoryGroupModelById(int inventoryGroupId)
        {
            using (var context = new TALLARIOEntities())
            {
                var iGroup = context.InventoryGroups.FirstOrDefault(x => x.InventoryGroupID == inventoryGroupId);

                if (iGroup == null) return null;

                var model = new InventoryGroupModel()
                {
                    GroupName = iGroup.GroupName,
                    CreatedBy = iGroup.CreatedEmployee.EmployeeNumber,
                    LastInventoryTakenBy = iGroup.LastCountSubmitEmployee?.EmployeeNumber,
                    GroupId = iGroup.InventoryGroupID,
                    IsStockTakingComplete = iGroup.IsStockTakingComplete,
                    LastCountSubmitDate = iGroup.LastCountSubmitDate
                };

                if (iGroup.LastCountSubmitDate.HasValue)
                {
                    model.LastCountSubmitDate = iGroup.LastCountSubmitDate;
                }

                return model;
            }
        }

        /// <summary>
        /// Matches the name case-insensitively, among open groups only and without a store filter.
        /// Returns null when no open group has that name.
        /// </summary>
        public InventoryGroup GetGroupByName(string name)
        {
            using (var context = new TALLARIOEntities())
            {
                return
                    context.InventoryGroups.FirstOrDefault(ig => ig.GroupName.ToLower() == name.ToLower() && ig.IsStockTakingComplete == false);
            }
        }

        public InventoryGroupStatus GetInventoryGroupStatus(int groupId)
        {
            using (var context = new TALLARIOEntities())
            {
                // A group is InventoryComplete once it is flagged complete. It is InventoryInProgress when any product
                // has a non-zero workstation count, and InventoryNotStarted otherwise. Single throws
                // when the id is unknown.
                return qGetAllInventoryGroups(context).Where(invGroup => invGroup.InventoryGroupID == groupId).Select(invGroup => new { invGroup, anyProductCounted = invGroup.InventoryGroupProducts.Any(a => a.InventoryGroupProductByMachines.Any() && a.InventoryGroupProductByMachines.Any(x => x.Count != 0)) }).Select(@t => new { Status = @t.invGroup.IsStockTakingComplete ? InventoryGroupStatus.InventoryComplete : (@t.anyProductCounted ? InventoryGroupStatus.InventoryInProgress : InventoryGroupStatus.InventoryNotStarted) }).Single().Status;
            }
        }

        /// <summary>
        /// Returns active adjustments of the current company and store whose stock-taking date
        /// falls within both bounds inclusive, newest first. The group name and last-counted-by
        /// name come from the first group product linked to each adjustment, and employee names are
        /// trimmed before joining.
        /// </summary>
        public IEnumerable<ProductStockAdjustmentReportModel> GetProductStockAdjustments(DateTime startDate,DateTime endDate)
        {
            using (var context = new TALLARIOEntities())
            {
                var db = context.ProductStockAdjustments.Include("Product")
                                                    .Include("InventoryGroup")
                                                    .Where(psa => psa.CompanyID == CompanyId && psa.StoreID == StoreId
                                                        && psa.DateStockTaken >= startDate && psa.DateStockTaken <= endDate
                                                        && psa.Active)
                                                    .Select(psa => new
                                                    {psa, groupName = psa.InventoryGroupProducts.FirstOrDefault().InventoryGroup});

                return db.OrderByDescending(item => item.psa.DateStockTaken)
                    .Select(item => new ProductStockAdjustmentReportModel()
                    {
                        GroupName = item.groupName.GroupName,
                        DateStockTaken = item.psa.DateStockTaken,
                        ProductDescription = item.psa.Product.ProductDescription,
                        Department = item.psa.Product.DepartmentAttribute.Name,
                        Manufacturer = item.psa.Product.ManufacturerAttribute.Name,
                        Item = item.psa.Product.ItemAttribute.Name,
                        ManufacturerReference = item.psa.Product.ManufacturerReference,
                        ProductUPC = item.psa.Product.ProductUPC,
                        QoHOnBooks = item.psa.QOHOnBooks,
                        QoHActual = item.psa.QOHActual,
                        AverageCost = item.psa.AverageCost,
                        CostVariance = item.psa.CostVariance,
                        StockDiscrepancyReason = item.psa.StockDiscrepancyReason,
                        EmployeeName = item.psa.Employee.FirstName.Trim() + " " +
                                       item.psa.Employee.LastName.Trim(),
                        LastInventoryTakenBy = item.groupName.Employee1.FirstName.Trim() + " " +
                                               item.groupName.Employee1.LastName.Trim(),

                    }).ToList();
            }
        }

        /// <summary>
        /// Builds the candidate product list for a group: active stock items of the current company
        /// and store that are neither firearms nor cases, narrowed by the selected attribute
        /// descriptors.
        /// </summary>
        public IList<InventoryGroupAddModel> GetInventoryProducts(IList<IAttributeModel> attributeModels)
        {
            using (var context = new TALLARIOEntities())
            {
                var db = context.Products.Where(product => product.CompanyID == CompanyId && product.StoreID == StoreId && 
                                                    product.IsStockItem && 
                                                    product.IsFirearm == false &&
                                                    product.IsCase == false && product.Active);

                // For each attribute, gathers the distinct product ids of its selected
                // descriptors. Attributes with nothing selected, or whose selections carry no ids,
                // drop out. The lists are ordered by size so the smallest seeds the intersection
                // below.
                var productIDsForEachSelectedDescriptor = 
                    attributeModels.Select(att => (from desc in att.AttributeDescriptors
                                                where desc.IsSelected
                                                from productId in desc.ProductIDs
                                                select productId).Distinct())
                                    .Where(list => list.Any())
                                    .OrderBy(list => list.Count())
                                    .ToList();

                // With no selections at all the product list is not narrowed.
                if (productIDsForEachSelectedDescriptor.Any())
                {
                    // A product survives only if it matches some selected descriptor in every
                    // attribute that has a selection. For example, attribute A giving {1,2,3} and
                    // attribute B giving {2,3,4,5} seeds the set with {1,2,3}, and intersecting
                    // with B leaves {2,3}.
                    var intersectedProductIDs = productIDsForEachSelectedDescriptor.Skip(1)
                                .Aggregate(new HashSet<long>(productIDsForEachSelectedDescriptor.First()),
                                            (h, e) => { h.IntersectWith(e); return h; });

                    // The in-memory id set is passed into the query through Contains, so it
                    // becomes a list of ids inside the SQL.
                    db = db.Where(product => intersectedProductIDs.Contains(product.ProductID));
                }

                return
                    db.Select(product => new InventoryGroupAddModel
                    {
                        ProductId = product.ProductID,
                        ProductUpc = product.ProductUPC,
                        Description = product.ProductDescription,
                        Department = product.DepartmentAttribute.Name,
                        Manufacturer = product.ManufacturerAttribute.Name,
                        ItemAttribute = product.ItemAttribute.Name,
                        PhysicalQoH = product.PhysicalQoH,
                        LastCountDate = product.ProductStockAdjustments
                                        .OrderByDescending(x => x.DateStockTaken).Select(x=>x.DateStockTaken).FirstOrDefault(),
                        LastSoldDate = product.LastSoldDateTime
                    }).ToList();
            }
        }

        public InventoryGroup GetInventoryGroupById(int groupId)
        {
            using (var context = new TALLARIOEntities())
            {
                return context.InventoryGroups.FirstOrDefault(x => x.InventoryGroupID == groupId);
            }
        }

        public List<InventoryGroup> GetAllInventoryGroups()
        {
            using (var context = new TALLARIOEntities())
            {
                return qGetAllInventoryGroups(context).ToList();
            }
        }

        /// <summary>
        /// Base query over every group with no store or completion filter, shared by
        /// GetAllInventoryGroups and GetInventoryGroupStatus.
        /// </summary>
        private IQueryable<InventoryGroup> qGetAllInventoryGroups(TALLARIOEntities context)
        {
            return context.InventoryGroups;
        }

        /// <summary>
        /// Returns the saved filter rows of a group, each with its attribute name and descriptor
        /// value.
        /// </summary>
        public IList<InventoryGroupFilterModel> GetInventoryGroupFilters(int inventoryGroupId)
        {
            using (var context = new TALLARIOEntities())
            {
                return context.InventoryGroupFilters
                    .Where(x => x.InventoryGroupID == inventoryGroupId)
                    .Select(x => new InventoryGroupFilterModel()
                    {
                        AttributeId = x.AttributeID,
                        DescriptorId = x.DescriptorID,
                        DepartmentId = x.DepartmentID,
                        ItemId = x.ItemID,
                        ManufacturerId = x.ManufacturerID,
                        AttributeName = x.Attribute.AttributeName,
                        DescriptorValue = x.Descriptor.DescriptorValue,
                    }).ToList();
            }
        }

        /// <summary>
        /// Keeps one count row per group product, employee and machine. A later call from the same
        /// employee and machine overwrites that row's count rather than adding to it, while other
        /// machines' rows are left alone.
        /// </summary>
        public void UpdateOrCreateProductCount(long inventoryGroupProductId, int count)
        {
            using (var context = new TALLARIOEntities())
            {
                var igpByMachine = context.InventoryGroupProductByMachines.FirstOrDefault(igpbm =>
                    igpbm.InventoryGroupProductID == inventoryGroupProductId &&
                    igpbm.UpdatedEmployeeId == EmployeeId &&
                    igpbm.MachineName == CurrentMachineName);

                // First count from this employee and machine: a new row carries the machine name,
                // time and employee id.
                if (igpByMachine == null)
                {
                    var inventoryGroupProductByMachine = new InventoryGroupProductByMachine
                    {
                        InventoryGroupProductID = inventoryGroupProductId,
                        Count = count,
                        MachineName = CurrentMachineName,
                        UpdatedDate = CurrentDateTime,
                        UpdatedEmployeeId = EmployeeId
                    };

                    context.InventoryGroupProductByMachines.Add(inventoryGroupProductByMachine);
                }
                else
                {
                    igpByMachine.Count = count;
                    HelperFunctions.UpdateCommonFields(igpByMachine);
                }
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Deletes this employee's and this machine's count row only when exactly one matches. With
        /// none or several, nothing is removed and nothing is saved.
        /// </summary>
        public void RemoveCurrentMachineProductCount(long inventoryGroupProductId)
        {
            
            using (var context = new TALLARIOEntities())
            {
                var igpByMachine = context.InventoryGroupProductByMachines.Where(igpbm =>
                    igpbm.InventoryGroupProductID == inventoryGroupProductId
                       && igpbm.UpdatedEmployeeId == EmployeeId
                       && igpbm.MachineName == CurrentMachineName).ToList();
                if (igpByMachine.Count == 1)
                {
                    context.InventoryGroupProductByMachines.Remove(igpByMachine.First());
                    context.SaveChanges();
                }
            }
        }

        /// <summary>
        /// Gives every unposted group product that has no count row an explicit zero count stamped
        /// with this machine and employee. GetInventoryGroupProductsWithValidCount only posts
        /// products with count rows, so after this call uncounted products post as zero. For
        /// example, a group with 10 unposted products of which 7 were counted gets 3 zero rows.
        /// </summary>
        public void UpdateZeroCounts(int inventoryGroupId)
        {
            using (var context = new TALLARIOEntities())
            {
                var productIDsWithoutCounts =
                    context.InventoryGroupProducts.Where(x => x.InventoryGroupID == inventoryGroupId && x.ProductStockAdjustmentID == null && x.InventoryGroupProductByMachines.Any() == false)
                       .Select(x => x.InventoryGroupProductID).ToList();

                var igpByMachineList = productIDsWithoutCounts
                    .Select(inventoryGroupProductId => new InventoryGroupProductByMachine()
                    {
                        InventoryGroupProductID = inventoryGroupProductId,
                        Count = 0,
                        MachineName = CurrentMachineName,
                        UpdatedDate = CurrentDateTime,
                        UpdatedEmployeeId = EmployeeId
                    })
                    .ToList();

                context.InventoryGroupProductByMachines.AddRange(igpByMachineList);
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Posts the counts of a group. Every unposted product with at least one count row gets a
        /// stock adjustment, its quantity is replaced by the summed count, and the group is stamped
        /// as submitted.
        /// </summary>
        public IQueryable<InventoryGroupProduct> GetInventoryGroupProductsWithValidCount(int inventoryGroupId)
        {
            using (var context = new TALLARIOEntities())
            {
                var productsWithValidCount = context.InventoryGroupProducts
                    .Where(x => x.InventoryGroupID == inventoryGroupId && !x.ProductStockAdjustmentID.HasValue &&
                                x.InventoryGroupProductByMachines.Count > 0);

                // Loaded before posting because, once adjustments are saved, these products no
                // longer satisfy the unposted filter and the query would return nothing.
                var postedProducts = productsWithValidCount.ToList();

                if (productsWithValidCount.Any())
                {
                    // Accounting adjustments are raised first, using the same context and the same
                    // product query.
                    SaveProductAdjustment(context, productsWithValidCount);

                    // Enumerating runs the query again; the context tracks the entities, so
                    // changes made here are saved by the SaveChanges below.
                    foreach (var inventoryGroupProduct in productsWithValidCount)
                    {
                        var product = inventoryGroupProduct.Product;

                        // The count is the sum over all machines, so machine A counting 4 and
                        // machine B counting 6 gives 10.
                        var newCount =
                            inventoryGroupProduct.InventoryGroupProductByMachines.Sum(x => x.Count);

                        var productStockAdjustment = new ProductStockAdjustment
                        {
                            ProductID = inventoryGroupProduct.ProductID,
                            CompanyID = CompanyId,
                            StoreID = StoreId,
                            DateStockTaken = CurrentDateTime,
                            StockVerifiedByEmployeeID = EmployeeId,
                            QOHOnBooks = product.PhysicalQoH,
                            QOHActual = newCount,
                            ValueOnHandOnStockTakingDate = product.ValueOnHand,
                            CostVariance = (newCount - product.PhysicalQoH) * product.AverageCost,
                            AverageCost = product.AverageCost,
                            LastCost = product.LastCost,
                            StockDiscrepancyReason = inventoryGroupProduct.StockDiscrepancyReason,
                            Active = true
                        };

                        HelperFunctions.UpdateCommonFields(productStockAdjustment);

                        // Linking the adjustment marks the group product as posted, which keeps it
                        // out of later postings and lets it count toward group completion.
                        inventoryGroupProduct.ProductStockAdjustment = productStockAdjustment;
                        product.CurrentPSA = productStockAdjustment;
                        // PhysicalQoH and ActualQOH both take the counted quantity.
                        product.PhysicalQoH = productStockAdjustment.QOHActual;
                        product.ActualQOH = productStockAdjustment.QOHActual;
                        

                        HelperFunctions.UpdateCommonFields(product);
                    }
                }

                // The completion check in UpdateInventoryGroup queries the database, so the
                // adjustment links must be saved first for it to see them.
                context.SaveChanges();

                //NOTE: We need to commit the PSA changes before doing the below changes
                UpdateInventoryGroup(context, inventoryGroupId);

                // Saves the submit date, the submit employee and any completion flag set on the
                // group.
                context.SaveChanges();

                // The products posted here were loaded before posting, so the result can be
                // enumerated after the context is disposed.
                return postedProducts.AsQueryable();

            }
        }

        /// <summary>
        /// Returns the active product discrepancy reasons of the current company and store, sorted
        /// alphabetically.
        /// </summary>
        public List<string> GetStockDiscrepancyReasonProducts()
        {
            using (var context = new TALLARIOEntities())
            {
                return
                    context.StockDiscrepancyReasons.Where(
                            n => n.CompanyID == CompanyId && n.StoreID == StoreId && n.Active && n.IsProduct)
                        .Select(n => n.Reason).OrderBy(n => n)
                        .ToList();
            }
        }

        /// <summary>
        /// Projects one physical-count adjustment per product, with the summed machine counts as
        /// new count, PhysicalQoH as old count and average cost as cost. The projection is not run
        /// here; it is handed as a query to the accounting service together with the open context.
        /// </summary>
        private void SaveProductAdjustment(TALLARIOEntities context, IQueryable<InventoryGroupProduct> productsWithValidCount)
        {
            var productAdjustments = productsWithValidCount.Select(product => new ProductAdjustment()
            {
                ProductID = product.ProductID,
                NewCount = product.InventoryGroupProductByMachines.Sum(x => x.Count),
                OldCount = product.Product.PhysicalQoH,
                AdjustmentType = JournalEntryAdjustmentType.TypePhysicalCount,
                Cost = product.Product.AverageCost
            });

            _adjustmentService.UpdateAccountingAdjustment(context, productAdjustments, null);
        }

        /// <summary>
        /// The submit date and employee are stamped whenever the group exists, even if nothing was
        /// posted. The complete flag is set only when every group product has an adjustment, and it
        /// is never cleared here.
        /// </summary>
        private void UpdateInventoryGroup(TALLARIOEntities context, int inventoryGroupId)
        {
            var inventoryGroup = context.InventoryGroups.FirstOrDefault(x => x.InventoryGroupID == inventoryGroupId);

            if (inventoryGroup == null) return;

            inventoryGroup.LastCountSubmitDate = CurrentDateTime;
            inventoryGroup.LastCountSubmitEmployeeId = EmployeeId;

            if (!IsStockTakingCompleted(context, inventoryGroupId)) return;

            inventoryGroup.IsStockTakingComplete = true;
        }

        /// <summary>
        /// All is true for a group with no products, so an empty group counts as complete.
        /// </summary>
        private bool IsStockTakingCompleted(TALLARIOEntities context, int inventoryGroupId)
        {
            return
                context.InventoryGroupProducts.Where(x => x.InventoryGroupID == inventoryGroupId).All(x => x.ProductStockAdjustmentID.HasValue);
        }

        /// <summary>
        /// Marks the group complete whatever its counts are; an unknown id does nothing.
        /// </summary>
        public void MarkInventoryGroupAsComplete(int groupId)
        {
            using (var context = new TALLARIOEntities())
            {
                var inventoryGroup = context.InventoryGroups.FirstOrDefault(x => x.InventoryGroupID == groupId);
                if (inventoryGroup == null) return;

                inventoryGroup.IsStockTakingComplete = true;
                context.SaveChanges();
            }
        }


        /// <summary>
        /// Applies imported counts to the unposted products of a group. Rows are matched by UPC,
        /// and each count is written into one count row per product.
        /// </summary>
        public void SavePhysicalCounts(List<InventoryCountModel> excelData, int groupId, bool isAmend)
        {
            using (var context = new TALLARIOEntities())
            {
                // With proxies disabled the loaded entities are plain objects, so the count rows
                // and product must come from the Includes below rather than lazy loading.
                if (context.Configuration != null)
                {
                    context.Configuration.ProxyCreationEnabled = false;
                }


                var groupProducts = context.InventoryGroupProducts
                    .Include(x => x.InventoryGroupProductByMachines)
                    .Include(x=>x.Product)
                    .Where(x => x.InventoryGroupID == groupId && !x.ProductStockAdjustmentID.HasValue);

                // Rows without a count are dropped, and rows sharing a UPC are summed; two rows of
                // 3 and 4 for one UPC give 7. The join runs in memory against all unposted
                // products of the group, so UPCs not in the group are ignored. The reason kept is
                // the first non-empty one among the rows for that UPC.
                var joined = excelData.Where(x => x.MyCount.HasValue).GroupBy(x => x.ProductUpc).Join(groupProducts, count => count.Key, igp => igp.Product.ProductUPC, (count, igp) => new
                {
                    ProductUPC = count.Key,
                    Count = count.Select(y => y.MyCount ?? 0).DefaultIfEmpty().Sum(),
                    StockGainReasons = count.FirstOrDefault(y => !string.IsNullOrEmpty(y.StockLossGainReason))?.StockLossGainReason,
                    InventoryGroupProduct = igp,
                });
                var i = 0;
                foreach (var item in joined)
                {
                    // Only the first count row of the product is updated, whichever machine wrote
                    // it.
                    var product = GetCurrentInventoryGroupProductByMachine(item.InventoryGroupProduct);
                    // Amending adds to the existing count, otherwise the count is replaced: an
                    // existing 5 and an imported 7 give 12 when amending and 7 otherwise.
                    if (isAmend)
                    {
                        product.Count += item.Count;
                    }
                    else
                    {
                        product.Count = item.Count;
                    }

                    // The stored discrepancy reason changes only when the import supplies a
                    // non-blank one.
                    if (!string.IsNullOrWhiteSpace(item.StockGainReasons))
                    {
                        item.InventoryGroupProduct.StockDiscrepancyReason = item.StockGainReasons;
                    }
                    i++;
                }
                context.SaveChanges();
            }
        }

        /// <summary>
        /// Returns the product's first count row or, when it has none, adds a new one stamped with
        /// this machine, time and employee. The new row starts with the default count and is saved
        /// through the product's collection.
        /// </summary>
        private InventoryGroupProductByMachine GetCurrentInventoryGroupProductByMachine(InventoryGroupProduct currentInventoryGroupProduct)
        {
            var result = currentInventoryGroupProduct.InventoryGroupProductByMachines.FirstOrDefault();
            if (result == null)
            {
                result = new InventoryGroupProductByMachine() { MachineName = CurrentMachineName, UpdatedDate = CurrentDateTime, UpdatedEmployeeId = EmployeeId };
                currentInventoryGroupProduct.InventoryGroupProductByMachines.Add(result);
            }
            return result;
        }

        /// <summary>
        /// Deletes a group with its count rows, products and filters. Each RemoveRange loads the
        /// rows of its query, and all deletions are written by the single SaveChanges. An unknown
        /// id deletes nothing.
        /// </summary>
        public void DeleteGroup(int groupId)
        {
            using (var context = new TALLARIOEntities())
            {
                var inventory = context.InventoryGroups.Where(x => x.InventoryGroupID == groupId);

                var filters = inventory.SelectMany(x => x.InventoryGroupFilters);

                var products = inventory.SelectMany(x => x.InventoryGroupProducts);

                var machines = products.SelectMany(x => x.InventoryGroupProductByMachines);

                context.InventoryGroupProductByMachines.RemoveRange(machines);
                context.InventoryGroupProducts.RemoveRange(products);
                context.InventoryGroupFilters.RemoveRange(filters);
                context.InventoryGroups.RemoveRange(inventory);

                context.SaveChanges();
            }
        }

        /// <summary>
        /// Also true for an id that never existed.
        /// </summary>
        public bool IsGroupDeleted(int groupId)
        {
            using (var context = new TALLARIOEntities())
            {
                return !context.InventoryGroups.Any(a => a.InventoryGroupID == groupId);
            }
        }

        /// <summary>
        /// Removes the unposted products of a group and their count rows. Posted products and the
        /// group itself stay.
        /// </summary>
        public void DeletePartiallyCountedItems(int groupId)
        {
            using (var context = new TALLARIOEntities())
            {
                var products = context.InventoryGroupProducts.Where(x => x.InventoryGroupID == groupId && x.ProductStockAdjustmentID == null);
                var machines = context.InventoryGroupProductByMachines.
                                    Where(x => x.InventoryGroupProduct.InventoryGroupID == groupId && x.InventoryGroupProduct.ProductStockAdjustmentID == null);

                context.InventoryGroupProductByMachines.RemoveRange(machines);
                context.InventoryGroupProducts.RemoveRange(products);

                context.SaveChanges();
            }
        }
    }
}
