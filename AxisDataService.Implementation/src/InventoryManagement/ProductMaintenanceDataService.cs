using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using AxisBaseDataService.Implementation;
using AxisCommonModel.Interfaces;
using AxisCommonModel.InventoryManagement;
using AxisDataService.Interfaces.InventoryManagement;

namespace AxisDataService.Implementation.InventoryManagement
{
    using Product = TALLARIO.DataLayer.Product;

    /// <summary>
    /// The product maintenance list: the current store's products narrowed by the attribute
    /// descriptors chosen on the screen.
    /// </summary>
    [Export(typeof(IProductMaintenanceDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ProductMaintenanceDataService : DataServiceBase, IProductMaintenanceDataService
    {
        /// <summary>
        /// Inactive products are listed only with showInactive. Each attribute with selected
        /// descriptors keeps the products that carry one of them, so a product must match every
        /// attribute that has a selection; with no selection at all every product is listed.
        /// </summary>
        public IEnumerable<ProductMaintenanceModel> GetProductMaintenanceProducts(bool showInactive, IList<IAttributeModel> attributeModels)
        {
            var products = DataAccessService.NoTracking<Product>()
                .Where(p => p.CompanyID == CompanyId && p.StoreID == StoreId && (showInactive || p.Active));

            foreach (var attributeModel in attributeModels)
            {
                var productIds = attributeModel.AttributeDescriptors.Where(d => d.IsSelected).SelectMany(d => d.ProductIDs).Distinct().ToList();
                if (productIds.Any())
                {
                    products = products.Where(p => productIds.Contains(p.ProductID));
                }
            }

            return products.Select(p => new ProductMaintenanceModel
            {
                ProductID = p.ProductID,
                ProductUPC = p.ProductUPC,
                ItemNumber = p.ItemNmbr,
                ManufacturerNumber = p.ManufacturerReference,
                Description = p.ProductDescription,
                ReceiptDescription = p.ShortDescription,
                Department = p.DepartmentAttribute.Name,
                Manufacturer = p.ManufacturerAttribute.Name,
                ItemAttribute = p.ItemAttribute.Name,
                Price = p.Price,
                LastCost = p.LastCost,
                AverageCost = p.AverageCost,
                PhysicalQoH = p.PhysicalQoH,
                MinQty = p.MinLevel,
                QoHMinQty = p.QOHMIN,
                QoHMaxQty = p.MAXQOH,
                MaxQty = p.MaxLevel,
                AutoOrder = p.AutoOrder,
                OnOrder = p.QtyOnOrder,
                QtyOnOrderExcluded = p.QtyOnOrderExcluded,
                QtyCommitted = p.QtyCommitted,
                AgeVerification = p.AgeVerification,
                Active = p.Active,
                DescriptorIDs = p.ProductAttributeDescriptors.Where(d => d.Active).Select(d => d.DescriptorID),
                IsWeb = p.IsWeb,
                WebPrice = p.WebPrice
            }).ToList();
        }
    }
}
