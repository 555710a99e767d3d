using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using TALLARIO.DataLayer;
using AxisBaseDataService.Implementation;
using AxisDataService.InventoryManagement.Interfaces;
using AxisBusinessService.InventoryManagement.Model;
using AxisCommonModel.Product;

namespace AxisDataService.InventoryManagement.Implementation
{
	/// <summary>
	/// The current store's min/max levels with the sales they are judged by, and its stock of one
	/// product for the multistore lookup.
	/// </summary>
	[Export(typeof (IInventoryLevelDataService))]
	[PartCreationPolicy(CreationPolicy.NonShared)]
	public class InventoryLevelDataService : DataServiceBase, IInventoryLevelDataService
	{
		/// <summary>
		/// One row per active stock item of the store: its current, suggested and adjusted levels,
		/// and the sales of the daily sales table month to date, year to date (from January 1), in
		/// the prior calendar year and in the trailing twelve months.
		/// </summary>
		public IList<InventoryLevelModel> GetInventoryLevels()
		{
			var today = DateTime.Today;
			var monthStart = new DateTime(today.Year, today.Month, 1);
			var yearStart = new DateTime(today.Year, 1, 1);
			var priorYearStart = yearStart.AddYears(-1);
			var trailingYearStart = today.AddYears(-1);

			// The prior year's start is the earliest day any of the four periods reads.
			var sales = this.DataAccessService.NoTracking<DailySales>()
				.Where(s => s.CompanyID == this.CompanyId && s.StoreID == this.StoreId && s.SalesDate >= priorYearStart)
				.Select(s => new { s.ProductID, s.SalesDate, s.SalesUnits, s.SalesAmount })
				.ToList()
				.ToLookup(s => s.ProductID);

			return this.DataAccessService.NoTracking<Product>()
				.Where(p => p.CompanyID == this.CompanyId && p.StoreID == this.StoreId && p.Active && p.IsStockItem)
				.Select(p => new
				{
					Product = p,
					Department = p.DepartmentAttribute.Name,
					Item = p.ItemAttribute.Name,
					Manufacturer = p.ManufacturerAttribute.Name,
					Vendor = p.Vendor.VendorName,
					LeadTime = (int?)p.Vendor.LeadTimeDays
				})
				.ToList()
				.Select(x =>
				{
					var productSales = sales[x.Product.ProductID];
					Func<DateTime, DateTime, decimal> amount = (from, to) => productSales.Where(s => s.SalesDate >= from && s.SalesDate < to).Sum(s => s.SalesAmount);
					Func<DateTime, DateTime, int> units = (from, to) => productSales.Where(s => s.SalesDate >= from && s.SalesDate < to).Sum(s => s.SalesUnits);

					return new InventoryLevelModel
					{
						ProductId = x.Product.ProductID,
						IsActive = x.Product.Active,
						IsStockItem = x.Product.IsStockItem,
						UPC = x.Product.ProductUPC,
						Description = x.Product.ProductDescription,
						ItemNumber = x.Product.ItemNmbr,
						ManufacturerReference = x.Product.ManufacturerReference,
						VendorPartNumber = x.Product.VendorPartNumber,
						Department = x.Department,
						Item = x.Item,
						Manufacturer = x.Manufacturer,
						Vendor = x.Vendor,
						LeadTime = x.LeadTime,
						PhysicalQoH = x.Product.PhysicalQoH,
						AverageCost = x.Product.AverageCost,
						LastCost = x.Product.LastCost,
						Price = x.Product.Price,
						QtyOnOrder = x.Product.QtyOnOrder,
						QtyOnOrderExcluded = x.Product.QtyOnOrderExcluded,
						QtyCommitted = x.Product.QtyCommitted,
						MinLevel = x.Product.MinLevel,
						MaxLevel = x.Product.MaxLevel,
						CurrentMin = x.Product.MinLevel,
						CurrentMax = x.Product.MaxLevel,
						SuggestedMin = x.Product.SuggestedMin,
						SuggestedMax = x.Product.SuggestedMax,
						AutoOrder = x.Product.AutoOrder,
						AdjustedMinMax = x.Product.AdjustedMinMaxBy,
						LastSuggestedUpdateDateTime = x.Product.LastMinMaxUpdateDateTime,
						MTDSales = amount(monthStart, DateTime.MaxValue),
						MTDQtySold = units(monthStart, DateTime.MaxValue),
						YTDSales = amount(yearStart, DateTime.MaxValue),
						YTDQtySold = units(yearStart, DateTime.MaxValue),
						PYSales = amount(priorYearStart, yearStart),
						PYQtySold = units(priorYearStart, yearStart),
						TTMSales = amount(trailingYearStart, DateTime.MaxValue),
						TTMQtySold = units(trailingYearStart, DateTime.MaxValue)
					};
				})
				.ToList();
		}

		/// <summary>
		/// The current store's row of the product with this UPC among its active products; a store
		/// that doesn't carry the UPC answers with its name and no stock.
		/// </summary>
		public StoreInventoryInformation GetCurrentStoreInventoryInformationByUPC(string upc)
		{
			var store = this.DataAccessService.GetById<CompanyStore>(this.StoreId);
			var product = this.DataAccessService.NoTracking<Product>()
				.FirstOrDefault(p => p.CompanyID == this.CompanyId && p.StoreID == this.StoreId && p.ProductUPC == upc && p.Active);

			return new StoreInventoryInformation
			{
				StoreId = store.CompanyStoreID,
				StoreKey = store.StoreKey,
				StoreName = store.StoreName,
				QoH = product?.PhysicalQoH ?? 0,
				QtyOnOrdered = product?.QtyOnOrder ?? 0,
				QtyCommitted = product?.QtyCommitted ?? 0,
				RetailPrice = product?.Price ?? 0,
				MinLevel = product?.MinLevel ?? 0,
				MaxLevel = product?.MaxLevel ?? 0,
				AutoOrder = product?.AutoOrder
			};
		}
	}
}
