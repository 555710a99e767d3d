/*
 * Reads and checks product data for the company and store given by injected settings, querying
 * through the inherited DataAccessService. Many lookups filter by those two IDs and often an
 * Active flag, then return one entity through FirstOrDefault or a list built with ToList. The
 * guard methods report whether an open layaway, order, hold, kit or similar row refers to a
 * product. Both settings objects are resolved from the service locator once, in the constructor,
 * and read on every query. CreateQohStockAdjustment is the one writer: it opens its own entities
 * context, sets the product's physical quantity and saves a stock adjustment row.
 */
#region Using

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using AxisDataService.Interfaces.Product;
using FenveNor.Services.Core.Configuration;
using AxisBaseDataService.Implementation;
using AxisBaseDataService.Interfaces;
using AxisBusinessService.Model.Requests;
using AxisCommonModel;
using AxisCommonModel.Product;
using AxisConstantLibrary.Enums;
using TALLARIO.DataLayer.QueryFilters;
using TALLARIO.DataLayer.Helpers;

using Microsoft.Practices.ServiceLocation;

#endregion

namespace AxisDataService.Implementation.Product
{
	/// <summary>
	/// Class that encapsulates all data access related to Product
	/// </summary>
	[Export(typeof(IProductDataService))]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public class ProductDataService : DataServiceBase, IProductDataService
	{
		#region Public Members


	    /// <summary>
	    /// Supplies the EmployeeId stamped on stock adjustment rows in CreateQohStockAdjustment,
	    /// its only use here.
	    /// </summary>
	    private readonly IEmployeeSettings _employeeSettings;
        /// <summary>
        /// Source of CompanyId and StoreId, which scope most product, case quantity, tax type and
        /// serial UPC queries to one store.
        /// </summary>
        private readonly ICompanyStoreSettings _companyStoreSettings;
        /// <summary>
        /// The class is exported through MEF with a NonShared policy, so each import gets a new
        /// instance and runs this constructor again; both settings types must already be registered
        /// with the service locator.
        /// </summary>
        public ProductDataService()
		{
            _employeeSettings = ServiceLocator.Current.GetInstance<IEmployeeSettings>();
            _companyStoreSettings = ServiceLocator.Current.GetInstance<ICompanyStoreSettings>();
		}

		/// <summary>
		/// Gets products which have a non-zero MinLevel.
		/// </summary>
		/// <returns></returns>
		ICollection<TALLARIO.DataLayer.Product> IProductDataService.GetProductsWithNonZeroMinValues()
		{
			// Explicit interface implementation, so it is reachable only through an
			// IProductDataService reference. MinLevel > 0 excludes both zero and negative minimum
			// levels, and inactive products are skipped.
			return DataAccessService.All<TALLARIO.DataLayer.Product>().Where(p => p.MinLevel > 0 && p.StoreID == _companyStoreSettings.StoreId && p.CompanyID == _companyStoreSettings.CompanyId && p.Active).ToList();
		}

		/// <summary>
		/// Gets all products in the Product table.
		/// </summary>
		/// <returns></returns>
		public ICollection<TALLARIO.DataLayer.Product> GetAllProducts()
		{
            // Unlike most lookups here, there is no Active filter, so inactive products of the
            // store are returned too.
            return this.DataAccessService.NoTracking<TALLARIO.DataLayer.Product>().Where(x => x.StoreID == _companyStoreSettings.StoreId && x.CompanyID == _companyStoreSettings.CompanyId).ToList();
		}

		/// <summary>
		/// Returns null when no product matches. By default only an active product matches; with
		/// ignoreActiveFlag set, the first match of any status is returned.
		/// </summary>
		public TALLARIO.DataLayer.Product GetProductByUPC(string upc, bool ignoreActiveFlag = false)
		{
            var query = DataAccessService.All<TALLARIO.DataLayer.Product>()
                .Where(p => p.StoreID == _companyStoreSettings.StoreId &&
                            p.CompanyID == _companyStoreSettings.CompanyId &&
                            p.ProductUPC == upc);

		    // Example: with one inactive and one active product sharing a UPC, false returns the
		    // active one, while true may return either.
		    if (ignoreActiveFlag)
		    {
		        return query.FirstOrDefault();
		    }

		    return query.FirstOrDefault(p => p.Active);
		}

        /// <summary>
        /// Gets all products by a set of passed in product IDs, without tracking them.
        /// </summary>
        /// <param name="productIDs"></param>
        /// <returns></returns>
        public IEnumerable<TALLARIO.DataLayer.Product> GetProductsFromIDList(IEnumerable<long> productIDs)
        {
            // ToList runs the query before returning, so callers get a filled list rather than a
            // deferred query. An empty productIDs sequence gives an empty list.
            return DataAccessService.NoTracking<TALLARIO.DataLayer.Product>()
                .Where(p => productIDs.Any(y => y == p.ProductID)).ToList();
        }

        public TALLARIO.DataLayer.Product GetProductById(long productId)
        {
            // Matches on ProductID alone, without the store and company filter and without an
            // Active check; returns null when the ID is unknown.
            return DataAccessService.All<TALLARIO.DataLayer.Product>().Where(p => p.ProductID == productId).ToList().FirstOrDefault();
        }

        TALLARIO.DataLayer.CaseQuantity IProductDataService.GetProductCaseQuantity(string upc)
        {
			// Finds the case definition whose case UPC equals the given code; returns null when
			// none is active in this store.
			return DataAccessService.All<TALLARIO.DataLayer.CaseQuantity>().FirstOrDefault(cq => 
                cq.CompanyID == _companyStoreSettings.CompanyId && 
                cq.StoreID == _companyStoreSettings.StoreId && 
                cq.Active && cq.CaseUPC == upc);
        }

		ICollection<TALLARIO.DataLayer.CaseQuantity> IProductDataService.GetProductCaseQuantitiesByUnitUPC(string upc)
		{
			// Looks up by the unit UPC instead, and since one unit can be packed into several case
			// sizes, every active match is returned.
			return DataAccessService.All<TALLARIO.DataLayer.CaseQuantity>().Where(cq => cq.CompanyID == _companyStoreSettings.CompanyId && cq.StoreID == _companyStoreSettings.StoreId && cq.Active && cq.UnitUPC == upc).ToList();
		}

        /// <summary>
        /// Builds a store-scoped query step by step, then picks one column to compare with
        /// request.Identifier according to request.SearchBy.
        /// </summary>
        public TALLARIO.DataLayer.Product GetProduct(ProductSearchRequest request)
        {
            var query = DataAccessService.All<TALLARIO.DataLayer.Product>().Where(p => p.StoreID == _companyStoreSettings.StoreId &&
                                                                             p.CompanyID == _companyStoreSettings.CompanyId);

            // When ExcludeActive is false, only active products are searched; when true, the
            // Active filter is skipped and both active and inactive products can match.
            if (!request.ExcludeActive)
            {
                query = query.Where(p => p.Active);
            }

		    // A reserved product ID, when given, narrows the search to products with that reserved
		    // ID.
		    if (request.ReservedProductId.HasValue)
		    {
		        query = query.Where(x => x.ReservedProductID == request.ReservedProductId);
		    }

            // An option not listed below returns null without running any query.
            switch (request.SearchBy)
            {
                case ProductSearchOptions.SearchByUpc:
                    return query.FirstOrDefault(x => x.ProductUPC == request.Identifier);
                case ProductSearchOptions.SearchByVendorNumber:
                    return query.FirstOrDefault(x => x.ManufacturerReference == request.Identifier);
                case ProductSearchOptions.SearchByItemNumber:
                    return query.FirstOrDefault(x => x.ItemNmbr == request.Identifier);
                default:
                    return null;
            }
        }

		List<TALLARIO.DataLayer.Product> IProductDataService.GetAliasProducts(long productId)
		{
		    // Follows each alias row's Product navigation, so the result holds the products linked
		    // through alias rows for productId; empty when there are none.
		    return this.DataAccessService.NoTracking<TALLARIO.DataLayer.AliasProduct>().Where(x => x.ProductID == productId).Select(x => x.Product).ToList();
		}

        /// <summary>
        /// Prefers an active product and falls back to any product with the UPC; returns 0 when
        /// neither exists, because FirstOrDefault of a long is 0.
        /// </summary>
        long IProductDataService.GetActiveOrInactiveProductIdByUpc(string upc)
        {
            // Trim is applied to the stored UPC only, so a stored "123 " matches an argument of
            // "123", but the argument itself is compared as given.
            var productIdQuery = this.DataAccessService.NoTracking<TALLARIO.DataLayer.Product>().Where(p => p.Active && p.ProductUPC.Trim() == upc && p.CompanyID == _companyStoreSettings.CompanyId && p.StoreID == _companyStoreSettings.StoreId);

			// Any runs its own query first; only when it finds nothing is the query rebuilt
			// without the Active condition.
			if (!productIdQuery.Any())
			{
				productIdQuery = this.DataAccessService.NoTracking<TALLARIO.DataLayer.Product>().Where(p => p.ProductUPC.Trim() == upc && p.CompanyID == _companyStoreSettings.CompanyId && p.StoreID == _companyStoreSettings.StoreId);
			}

			return productIdQuery.Select(x => x.ProductID).FirstOrDefault();
        }

        #endregion

        #region Product guards

        /// <summary>
        /// Each guard below returns true when at least one row of the named kind refers to the
        /// product.
        /// </summary>
        public bool IsProductInKit(long productId)
        {
            return DataAccessService.All<TALLARIO.DataLayer.ProductKitItem>().Any(ki => ki.ProductID == productId && ki.Active);
        }

        public bool IsProductInActiveLayaway(long productId)
        {
            // A layaway counts only while it is active and not completed and holds an active
            // detail line for the product.
            return DataAccessService.All<TALLARIO.DataLayer.Layaway>().Any(lay => lay.Active && !lay.LayawayCompleted
                                                                                &&
                                                                                lay.LayawayDetails.Any(
                                                                                    x => x.Active && x.ProductID == productId));
        }

        public bool IsProductInActiveLaneProduct(long productId)
        {
            return DataAccessService.All<TALLARIO.DataLayer.LaneProduct>().Any(lp => lp.Active && lp.ProductID == productId);
        }

        public bool IsProductInActiveSpecialOrder(long productId)
        {
            // Completed special orders and inactive detail lines are ignored.
            return DataAccessService.All<TALLARIO.DataLayer.SpecialOrder>().Any(spo => spo.Active && !spo.Completed
                                                                                         && spo.SpecialOrderDetails.Any(x => x.Active && x.ProductID == productId));
        }

        public bool IsProductInActiveWorkOrder(long productId)
        {
            // A work order stops counting once it is marked delivered.
            return DataAccessService.All<TALLARIO.DataLayer.WorkOrder>().Any(wo => wo.Active && !wo.WorkOrderDelivered
                                                                                   && wo.WorkOrderDetails.Any(x => x.Active && x.ProductID == productId));
        }

        public bool IsProductInActiveSerialTrack(long productId)
        {
            // A serial record with no DateOut is treated as still held; setting DateOut releases
            // it.
            return DataAccessService.All<TALLARIO.DataLayer.SerialTrack>().Any(x => x.Active && x.DateOut == null && x.ProductID == productId);
        }

        public bool IsProductInActivePurchaseOrder(long productId)
        {
            // Purchase orders are split by whether they have been sent: here none of Emailed,
            // Faxed or OtherTrx is set. IsFullyReceived != true also counts a null value as not
            // received.
            return DataAccessService.All<TALLARIO.DataLayer.PurchaseOrder>().Any(po => po.Active
                                                                                     && (po.Emailed == null && po.Faxed == null && po.OtherTrx == null)
                                                                                     && po.IsFullyReceived != true
                                                                                     && po.PurchaseOrderDetails.Any(pod => pod.Active && pod.ProductID == productId));
        }

        public bool IsProductInActiveReceiving(long productId)
        {
            // The counterpart of the check above: at least one send field is set, but the order is
            // not fully received, so it counts as receiving.
            return DataAccessService.All<TALLARIO.DataLayer.PurchaseOrder>().Any(po => po.Active
                                                                                     && (po.Emailed != null || po.Faxed != null || po.OtherTrx != null)
                                                                                     && po.IsFullyReceived != true
                                                                                     && po.PurchaseOrderDetails.Any(pod => pod.Active && pod.ProductID == productId));
        }

        public bool IsProductInActiveInventoryGroup(long productId)
        {
            // There is no Active check on the group or its rows; any group whose stock taking is
            // incomplete counts.
            return DataAccessService.All<TALLARIO.DataLayer.InventoryGroup>().Any(ig => !ig.IsStockTakingComplete
                                                                                       && ig.InventoryGroupProducts.Any(igp => igp.ProductID == productId));
        }

        public bool IsProductInActiveSalesOrder(long productId)
        {
			// OrderStatus is compared with 0 through this local, which the query takes as a value.
			var open = 0;
            return DataAccessService.All<TALLARIO.DataLayer.SalesOrder>().Any(so => so.Active && (so.OrderStatus == open) 
                                                                    && so.SalesOrderDetails.Any(sod => sod.Active && sod.ProductID == productId));
        }

        public bool IsProductInActiveSuspend(long productId)
        {
			// Suspended transactions are found by comparing TransactionStatus with the name of the
			// enum member H; each detail reaches the product through its ProductPurchase.
			var suspend = TransactionStatusEnum.H.ToString();
            return DataAccessService.All<TALLARIO.DataLayer.Transaction>().Any(t => t.Active && (t.TransactionStatus == suspend)
                                                                    && t.TransactionDetails.Any(td => td.Active && td.ProductPurchase.ProductID == productId));
        }

        public bool IsProductInActiveProductHold(long productId)
        {
            return DataAccessService.All<TALLARIO.DataLayer.ProductHold>().Any(ph => ph.Active && ph.ProductID == productId);
        }

        public bool IsProductQohNotEqualZero(long productId)
        {
            // Narrows to the one product, then applies the HasQuantityOnHand filter expression
            // inside Any; false when the product ID does not exist.
            return DataAccessService.All<TALLARIO.DataLayer.Product>().Where(p => p.ProductID == productId)
                    .Any(ProductFilters.HasQuantityOnHand);
        }

        public bool IsProductInRangeCategory(long productId)
        {
            // ToLower makes the match case-insensitive, so "Range Rental" and "RANGE" both count;
            // the product only needs one such category link.
            return DataAccessService.All<TALLARIO.DataLayer.ImageCategoryProduct>().FirstOrDefault(
                icp => icp.ProductID == productId && icp.ImageCategory.CategoryName.ToLower().Contains("range")) != null;
        }

        public bool IsProductAMembership(long productId)
        {
            return DataAccessService.All<TALLARIO.DataLayer.Membership>().Any(m => m.Active && m.ProductID == productId);
        }

        public bool IsProductAClass(long productId)
        {
            // Returns true when an active range class type row points to this product.
            return DataAccessService.All<TALLARIO.DataLayer.RangeClassType>().FirstOrDefault(c => c.ProductID == productId && c.Active) != null;
        }

        public bool IsProductASerializedNonFirearm(long productId)
        {
            return DataAccessService.All<TALLARIO.DataLayer.SerialUPC>().FirstOrDefault(l => l.ProductID == productId && l.Active) != null;
        }

        public bool IsProductARangeUseItem(long productId)
        {
            // Unlike IsProductInActiveLaneProduct, any lane product row counts, active or not.
            return
                this.DataAccessService.All<TALLARIO.DataLayer.LaneProduct>().FirstOrDefault(
                    lp =>
                        lp.ProductID == productId) != null;
        }

		public IList<TALLARIO.DataLayer.TaxType> GetAllTaxTypes()
		{
			// The IDs are copied into locals so the query takes them as plain values.
			var companyId = _companyStoreSettings.CompanyId;
			var storeId = _companyStoreSettings.StoreId;

			// System tax types are excluded along with inactive ones.
			return this.DataAccessService.All<TALLARIO.DataLayer.TaxType>().Where(t => t.CompanyID == companyId && t.StoreID == storeId && t.Active && !t.IsSystem).ToList();
		}

        public TALLARIO.DataLayer.SerialUPC GetProductSerialUPC(long productId)
        {
            return DataAccessService.All<TALLARIO.DataLayer.SerialUPC>().FirstOrDefault(s => s.ProductID == productId && s.Active);
        }
		#endregion

        /// <summary>
        /// Maps each non-empty UPC of the store to its IsStockItem flag. AsEnumerable moves the
        /// grouping into memory so the case-insensitive comparer can be used.
        /// </summary>
        public IDictionary<string, bool> GetCurrentUPCList()
        {
            // The dictionary ignores case in its keys, so UPCs that differ only in case, or one UPC
            // with different IsStockItem values, are grouped and the first entry's value is kept.
            return DataAccessService.All<TALLARIO.DataLayer.Product>().Where(t =>
					t.CompanyID == _companyStoreSettings.CompanyId && t.StoreID == _companyStoreSettings.StoreId && t.ProductUPC != string.Empty
                    ).Select(p => new {p.ProductUPC, p.IsStockItem}).Distinct()
                .AsEnumerable()
                .GroupBy(a => a.ProductUPC, StringComparer.OrdinalIgnoreCase)
                .ToDictionary(g => g.Key, g => g.First().IsStockItem, StringComparer.OrdinalIgnoreCase);
        }

        public bool IsProductACaseOrCaseItem(string upc)
        {
            // Matches the code as either a case UPC or a unit UPC, across all companies and
            // stores, active rows only.
            return this.DataAccessService.All<TALLARIO.DataLayer.CaseQuantity>().FirstOrDefault(c => (c.CaseUPC == upc || c.UnitUPC == upc) && c.Active) != null;
        }

        public IDictionary<long, TALLARIO.DataLayer.SerialUPC> GetProductSerialUPCMap()
        {
            // Keyed by ProductID; ToDictionary throws ArgumentException if two active serial UPC
            // rows of this store share a product.
            return this.DataAccessService.All<TALLARIO.DataLayer.SerialUPC>().Where(pad =>
					pad.Active && pad.StoreID == _companyStoreSettings.StoreId && pad.CompanyID == _companyStoreSettings.CompanyId
                ).ToDictionary(a => a.ProductID, a => a);
        }

        public List<InventoryLevelModel> GetAllProductsWithLeadTimeAndOutOfStock(DateTime startDate, DateTime endDate)
        {
            // Runs the shared lead time query with the date range and the store scope,
            // materializing its rows.
            return Queries.ProductsWithLeadTimeAndInceptionToDate.Invoke(DataAccessService, startDate, endDate, _companyStoreSettings.CompanyId, _companyStoreSettings.StoreId).ToList();
        }

        public List<InventoryLevelModel> GetProductsByDepartmentWithLeadTimeAndOutOfStock(string deptName, DateTime startDate, DateTime endDate)
        {
            // The same query as above, keeping only rows whose Department exactly equals deptName.
            return Queries.ProductsWithLeadTimeAndInceptionToDate.Invoke(DataAccessService, startDate, endDate, _companyStoreSettings.CompanyId, _companyStoreSettings.StoreId).Where(x => x.Department == deptName).ToList();
        }

		public List<ProductCommittedQuantitySum> GetProductCommittedQuantitySums()
		{
			try
			{
                // Collects committed quantities only for active, non-kit stock items of the store.
                return DataAccessService.NoTracking<TALLARIO.DataLayer.Product>().Where(p => p.StoreID == _companyStoreSettings.StoreId
                                                                                             && p.CompanyID == _companyStoreSettings.CompanyId
                                                                                             && p.Active
                                                                                             && p.IsProductKit == false
                                                                                             && p.IsStockItem == true
                    ).Select(x => new ProductCommittedQuantitySum() { CommittedQuantityTotal = x.QtyCommitted, ProductId = x.ProductID }).ToList();
			}
			catch
			{
				// Any failure returns null, so callers must handle null as well as an empty list.
				return null;
			}
		}

		public ProductCommittedQuantitySum GetSingleProductCommittedQuantitySum(long productId)
		{
			try
			{
				// Parameter names and SQL types must line up with the placeholders in the exec
				// text below.
				SqlParameter companyId = new SqlParameter("@CompanyID", SqlDbType.Int) { Value = _companyStoreSettings.CompanyId };
				SqlParameter storeId = new SqlParameter("@StoreID", SqlDbType.Int) { Value = _companyStoreSettings.StoreId };

				SqlParameter selectedProductId = new SqlParameter("@ProductID", SqlDbType.BigInt) { Value = productId };
			
				// Only the first row from the stored procedure is used; null is returned when it
				// yields no rows.
				return DataAccessService.ExecuteStoredProc<ProductCommittedQuantitySum>(
					"exec usp_GetSingleProductCommittedQuantitySum @CompanyID, @StoreID, @ProductID",
					companyId, storeId, selectedProductId).FirstOrDefault();
			}
			catch
			{
				throw;
			}
		}

        /// <summary>
        /// Returns 0 when no product matches; by default inactive products are excluded, and
        /// ignoreActiveFlag drops that filter.
        /// </summary>
        public long GetProductIdByUPC(string upc, bool ignoreActiveFlag = false)
        {
			var query = this.DataAccessService.All<TALLARIO.DataLayer.Product>().Where(p => p.StoreID == _companyStoreSettings.StoreId && p.CompanyID == _companyStoreSettings.CompanyId && p.ProductUPC == upc);

            if (!ignoreActiveFlag)
            {				
                query = query.Where(p => p.Active);
            }
            return query.Select(p => p.ProductID).FirstOrDefault();
        }

        /// <summary>
        /// Returns an IQueryable of a product, witht the attributes and descriptors being eagerly loaded.
        /// </summary>
        /// <returns></returns>
        public IQueryable<TALLARIO.DataLayer.Product> GetProductsWithAttributes()
        {
            // Returns an unexecuted query, so callers can add filters before it runs; attributes
            // and descriptors are loaded alongside each product. No store filter is applied.
            return DataAccessService.NoTracking<TALLARIO.DataLayer.Product>().Include(p => p.ProductAttributeDescriptors)
                .Include(p => p.ProductAttributeDescriptors.Select(pad => pad.Attribute)).Include(p => p.ProductAttributeDescriptors.Select(pad => pad.Descriptor));
        }

        /// <summary>
        /// Returns an IQueryable of a product, witht the attributes and descriptors being eagerly loaded.
        /// Filters on Products with Manufacturer Committed Qty > 0
        /// </summary>
        /// <returns></returns>
        public IQueryable<TALLARIO.DataLayer.Product> GetProductsWithManufacturerCommittedQty()
        {
            // Same eager loading as GetProductsWithAttributes, limited to products whose
            // ManufacturerCommittedQty is above zero.
            return DataAccessService.NoTracking<TALLARIO.DataLayer.Product>().Where(x => x.ManufacturerCommittedQty > 0).Include(p => p.ProductAttributeDescriptors)
                .Include(p => p.ProductAttributeDescriptors.Select(pad => pad.Attribute)).Include(p => p.ProductAttributeDescriptors.Select(pad => pad.Descriptor));
        }  

        /// <summary>
        /// Only the new adjustment row is added to this context; the passed product is not attached
        /// to it, so persisting its changed PhysicalQoH is left to the caller.
        /// </summary>
        public void CreateQohStockAdjustment(TALLARIO.DataLayer.Product product, int adjustedQoH, int oldQoh, string reason)
        {
            using (var ctx = new TALLARIO.DataLayer.TALLARIOEntities())
            {
                // Set before the record is built so QOHActual reads the adjusted value.
                // CostVariance is the quantity change times average cost: old 10, adjusted 8,
                // average cost 2.50 gives -2 * 2.50 = -5.00.
                product.PhysicalQoH = adjustedQoH;
                // The server time is read separately for DateStockTaken and CreatedDate, so the
                // two can differ slightly.
                var ps = new TALLARIO.DataLayer.ProductStockAdjustment
                {
                    ProductID = product.ProductID,
                    DateStockTaken = ctx.GetCurrentServerDateTime(),
                    StockVerifiedByEmployeeID = _employeeSettings.EmployeeId,
                    QOHOnBooks = oldQoh,
                    QOHActual = product.PhysicalQoH,
                    ValueOnHandOnStockTakingDate = product.ValueOnHand,
                    CostVariance = (decimal?)(adjustedQoH - oldQoh) * product.AverageCost,
                    AverageCost = product.AverageCost,
                    LastCost = product.LastCost,
                    StockDiscrepancyReason = reason,
                    Active = true,
                    CreatedDate = ctx.GetCurrentServerDateTime(),
                    CreatedEmployeeId = _employeeSettings.EmployeeId,
                    CreatedMachine = Environment.MachineName

                };
                ps.SetCommonFields();
                ctx.ProductStockAdjustments.Add(ps);
                ctx.SaveChanges();
            }
        }

        public TALLARIO.DataLayer.Product GetFreightProduct()
        {
            // The same lookup as GetReservedProduct for the Freight member; returns null when the
            // store has none, and no Active check applies.
            return DataAccessService.All<TALLARIO.DataLayer.Product>().FirstOrDefault(p => p.ReservedProductID == (int)AxisConstantLibrary.Enums.ReservedProductID.Freight &&
                                                                    p.StoreID == _companyStoreSettings.StoreId &&
                                                                    p.CompanyID == _companyStoreSettings.CompanyId);
        }

		public TALLARIO.DataLayer.Product GetReservedProduct(ReservedProductID reservedProductId)
		{
		    // The enum is cast to int to compare with the ReservedProductID column; null when the
		    // store has no such product.
		    return DataAccessService.All<TALLARIO.DataLayer.Product>().FirstOrDefault(p => 
                p.ReservedProductID == (int)reservedProductId && 
                p.StoreID == _companyStoreSettings.StoreId &&
                p.CompanyID == _companyStoreSettings.CompanyId);
		}
	}
}
