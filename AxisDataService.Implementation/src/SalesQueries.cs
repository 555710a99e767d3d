/*
 * Holds daily and weekly sales query builders as public static Func fields on a static class. Each
 * is invoked with an IDataAccessService, company and store IDs, and a start and end date.
 * WeeklySalesQuery composes its filter on WeeklySales rows and returns the IQueryable without
 * running it, so execution and any further filtering are left to the caller.
 */
using System;
using System.Data.Entity;
using System.Linq;
using Axis.Shared.Common.Helpers;
using AxisBaseDataService.Interfaces;
using TALLARIO.DataLayer;
using AxisCommonModel.Product;
using AxisBusinessService.Model.Requests;
using AxisBusinessService.Model.Product;
namespace AxisDataService.Implementation
{
    public static class SalesQueries
    {
        public static Func<IDataAccessService, int, int, DateTime, DateTime, IQueryable<SaleModel>> ProductPurchaseDaily =
   (dataService, companyId, storeId, startDate, endDate) => null;

        public static Func<IDataAccessService, int, int, DateTime, DateTime, IQueryable<SaleModel>>
            SpecialOrderSalesDaily = (dataService, companyId, storeId, startDate, endDate) => null;

        public static Func<IDataAccessService, int, int, DateTime, DateTime, IQueryable<SaleModel>>
            WorkOrderSalesDaily = (dataService, companyId, storeId, startDate, endDate) => null;

        public static Func<IDataAccessService, int, int, DateTime, DateTime, IQueryable<SaleModel>>
            WorkOrderKitSalesDaily = (dataService, companyId, storeId, startDate, endDate) => null;

        public static Func<IDataAccessService, int, int, DateTime, DateTime, IQueryable<SaleModel>>
            LayawayOrderSalesDaily = (dataService, companyId, storeId, startDate, endDate) => null;

        public static Func<IDataAccessService, int, int, DateTime, DateTime, IQueryable<SaleModel>>
            LayawayOrderKitSalesDaily = (dataService, companyId, storeId, startDate, endDate) => null;

        public static Func<IDataAccessService, int, int, DateTime, DateTime, IQueryable<SaleModel>>
            OutboundFirearmOrdersDaily = (dataService, companyId, storeId, startDate, endDate) => null;

        public static Func<IDataAccessService, int, int, DateTime, DateTime, IQueryable<SaleModel>>
            ProductKitReturnsDaily = (dataService, companyId, storeId, startDate, endDate) => null;

        public static Func<IDataAccessService, int, int, DateTime, DateTime, IQueryable<SaleModel>> ProductKitSalesDaily
            = (dataService, companyId, storeId, startDate, endDate) => null;

        public static Func<IDataAccessService, int, int, DateTime, DateTime, IQueryable<SaleModel>> ProductReturnsDaily
            = (dataService, companyId, storeId, startDate, endDate) => null;

        public static Func<IDataAccessService, int, int, DateTime, DateTime, IQueryable<SaleModel>>
            InboundFirearmReturnsDaily = (dataService, companyId, storeId, startDate, endDate) => null;

       /// <summary>
       /// Keeps the WeeklySales rows of one company and store whose WeekBeginningDate lies
       /// inclusively between startDate and endDate, after DbFunctions.TruncateTime removes its
       /// time inside the database query. The arguments themselves are not truncated. If startDate
       /// is day D at 12:00, a week beginning on D truncates to D 00:00, falls before startDate,
       /// and is excluded. An endDate with a time part still includes weeks beginning that day.
       /// </summary>
       public static Func<IDataAccessService, int, int, DateTime, DateTime, IQueryable<WeeklySales>>
           WeeklySalesQuery = (dataService, companyId, storeId, startDate, endDate) =>
               dataService.NoTracking<WeeklySales>()
                   .Where(x => x.CompanyID == companyId && x.StoreID == storeId
                               && DbFunctions.TruncateTime(x.WeekBeginningDate) >=
                               startDate && DbFunctions.TruncateTime(x.WeekBeginningDate) <= endDate);
    }
}
