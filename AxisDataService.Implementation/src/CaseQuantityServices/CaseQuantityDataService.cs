/*
 * Looks up case quantity records (how many units a case UPC holds) for the current company and
 * store, either one record by case or unit UPC or the full list joined with product data. Every
 * query is scoped by CompanyId and StoreId and keeps only active rows. The list and report methods
 * build the same join. The list method builds it inline, and the report method goes through a
 * private IQueryable builder.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using TALLARIO.DataLayer;
using AxisBaseDataService.Implementation;
using AxisBusinessService.Model.DataModels;
using AxisBusinessService.Model.Requests;
using AxisDataService.Interfaces.CaseQuantityServices;

namespace AxisDataService.Implementation.CaseQuantityServices
{
    using Product = TALLARIO.DataLayer.Product;
    [Export(typeof(ICaseQuantityDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class CaseQuantityDataService : DataServiceBase, ICaseQuantityDataService
    {
        /// <summary>
        /// Returns the first active row of this store matching the identifier, or null when none
        /// matches.
        /// </summary>
        public CaseQuantity GetCaseQuantity(CaseQuantitySearchRequest searchRequest)
        {
            var cqData = DataAccessService.NoTracking<CaseQuantity>().Where(cq => cq.CompanyID == this.CompanyId && cq.StoreID == this.StoreId && cq.Active);

            if (searchRequest.SearchBy == CaseQuantitySearchOptions.CaseUpc)
            {
                cqData = cqData.Where(x => x.CaseUPC == searchRequest.Identifier);
            }

            // If SearchBy is neither CaseUpc nor UnitUpc, no identifier filter applies and the
            // result is simply the first active case quantity of the store.
            if (searchRequest.SearchBy == CaseQuantitySearchOptions.UnitUpc)
            {
                cqData = cqData.Where(x => x.UnitUPC == searchRequest.Identifier);
            }

            // No ordering is applied, so when several rows match, which one comes back is up to
            // the database.
            return cqData.FirstOrDefault();
        }

        public IList<CaseQuantityModel> GetAllCaseQuantities()
        {
            // An inner join on company, store and UnitUPC = ProductUPC. Case quantities with no
            // active matching product are dropped. A unit UPC matching two active products yields
            // two rows.
            var query = DataAccessService.NoTracking<CaseQuantity>().Where(n => n.CompanyID == this.CompanyId && n.StoreID == this.StoreId && n.Active).Join(DataAccessService.NoTracking<Product>(),
                n => new { company = n.CompanyID, store = n.StoreID, upc = n.UnitUPC },
                p => new { company = p.CompanyID, store = p.StoreID, upc = p.ProductUPC },
                (n, p) => new { n, p }).Where(_ => _.p.Active);

            // UnitDescription comes from the joined product, not from the case quantity row.
            return query.Select(_ => new CaseQuantityModel
            {
                Id = _.n.CaseQuantityID,
                UnitUpc = _.n.UnitUPC,
                CaseUpc = _.n.CaseUPC,
                UnitQuantity = _.n.UnitQuantity,
                UnitDescription = _.p.ProductDescription
            }).ToList();
        }

        public IEnumerable<CaseQuantityModel> GetCaseQuantityReportData()
        {
            // ToList runs the deferred query once, so callers get a materialized list rather than
            // a live query.
            return GetCaseQuantityReportDatqQuery().ToList();
        }

        /// <summary>
        /// Active case quantities of the current store whose unit UPC matches an active product,
        /// with that product's description as the unit description.
        /// </summary>
        private IQueryable<CaseQuantityModel> GetCaseQuantityReportDatqQuery()
        {
            return DataAccessService.NoTracking<CaseQuantity>()
                .Where(n => n.CompanyID == this.CompanyId && n.StoreID == this.StoreId && n.Active)
                .Join(DataAccessService.NoTracking<Product>(),
                    n => new { company = n.CompanyID, store = n.StoreID, upc = n.UnitUPC },
                    p => new { company = p.CompanyID, store = p.StoreID, upc = p.ProductUPC },
                    (n, p) => new { n, p })
                .Where(_ => _.p.Active)
                .Select(_ => new CaseQuantityModel
                {
                    Id = _.n.CaseQuantityID,
                    UnitUpc = _.n.UnitUPC,
                    CaseUpc = _.n.CaseUPC,
                    UnitQuantity = _.n.UnitQuantity,
                    UnitDescription = _.p.ProductDescription
                });
        }
    }
}
