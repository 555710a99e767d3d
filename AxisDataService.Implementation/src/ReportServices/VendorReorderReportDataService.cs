/*
 * Lists stock items that need reordering, for one vendor or for all vendors. A product of the
 * current company and store is kept when it is active, is not a kit, is a stock item and is not
 * the unit UPC of an active case quantity record. Each kept product is paired with each of its
 * active vendor links and stays in the list when its available quantity is below a positive
 * MinLevel. A product with several active vendors therefore yields one row per vendor when
 * vendorId is null.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using TALLARIO.DataLayer;
using AxisBaseDataService.Implementation;
using AxisBusinessService.Model.Report;
using AxisDataService.Interfaces.ReportServices;

namespace AxisDataService.Implementation.ReportServices
{
    using Product = TALLARIO.DataLayer.Product;
    /// <summary>
    /// NonShared gives each importer its own instance.
    /// </summary>
    [Export(typeof(IVendorReorderReportDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class VendorReorderReportDataService : DataServiceBase, IVendorReorderReportDataService
    {
        /// <summary>
        /// Query data returning instances of VendorReorderModel that meet the requirements of the vendor reorder report 
        /// :(inventory meets or falls below the min level) and selects those items for the specified vendor.
        /// </summary>
        /// <param name="vendorId">vendor id to use when querying</param>
        /// <returns>list of VendorReorderModels</returns>
        public List<VendorReorderModel> GetVendorReorderReport(int? vendorId)
        {
            // The distinct unit UPCs are loaded first so the product query can exclude them with
            // Contains.
            var unitUpcs = DataAccessService.NoTracking<CaseQuantity>().Where(c=>c.Active).Select(c => c.UnitUPC).Distinct().ToList();
            // Available quantity is PhysicalQoH minus QtyCommitted plus QtyOnOrder, and it must be
            // strictly below MinLevel: 3 on hand, 2 committed and 1 on order gives 2, which is
            // listed for MinLevel 5 but not for MinLevel 2, and MinLevel 0 is never listed.
            // Department falls back to -No Value- when its name is null or empty, while the
            // manufacturer name has no fallback.
            return DataAccessService.All<Product>().Where(x => x.CompanyID == CompanyId
                                                               && x.StoreID == StoreId
                                                               && x.Active == true
                                                               && x.IsProductKit == false
                                                               && x.IsStockItem == true
                                                               && unitUpcs.Contains(x.ProductUPC) == false)
                .SelectMany(product => product.ProductVendors, (product, vendor) => new { product, vendor })
                .Where(
                    h => (vendorId == null || h.vendor.VendorID.Equals(vendorId.Value))
                         && h.vendor.Active
                         &&
                         ((h.product.PhysicalQoH - h.product.QtyCommitted + h.product.QtyOnOrder) < h.product.MinLevel &&
                          h.product.MinLevel > 0))
                .Select(h => new VendorReorderModel()
                {
                    ProductUPC = h.product.ProductUPC,
                    ProductDescription = h.product.ProductDescription,
                    Department = string.IsNullOrEmpty(h.product.DepartmentAttribute.Name) ? "-No Value-" : h.product.DepartmentAttribute.Name,
                    ManufacturerNumber = h.product.ManufacturerAttribute.Name,
                    ManufacturerReference = h.product.ManufacturerReference,
                    VendorName = h.vendor.Vendor.VendorName,
                    VendorPartNumber = h.vendor.VendorPartNumber,
                    MinLevel = h.product.MinLevel,
                    MaxLevel = h.product.MaxLevel,
                    PhysicalQoH = h.product.PhysicalQoH,
                    QtyCommitted = h.product.QtyCommitted,
                    QtyOnOrder = h.product.QtyOnOrder,
                    AverageCost = h.product.AverageCost,
                    RetailPrice = h.product.Price,
                    LastCost = h.product.LastCost,
                    LastSoldDateTime = h.product.LastSoldDateTime,
                    AutoOrder = h.product.AutoOrder
                }).ToList();
        }
    }
}
