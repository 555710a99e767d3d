using System.Linq;
using TALLARIO.DataLayer;
using AxisBusinessService.Model.DataModels;

namespace AxisDataService.Implementation.CaseQuantityServices
{
    using Product = TALLARIO.DataLayer.Product;

    public partial class CaseQuantityDataService
    {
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
