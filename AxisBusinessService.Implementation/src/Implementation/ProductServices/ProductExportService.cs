using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.ProductServices;
using AxisBusinessService.Model.Product;
using AxisDataService.Interfaces.Product;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using ProductAttribute = AxisBusinessService.Model.DataModels.ProductAttribute;


namespace AxisBusinessService.Implementation.ProductServices
{
    [Export(typeof(IProductExportService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]

    public class ProductExportService : BusinessServiceBase, IProductExportService
    {
        /// <summary>
        /// Per-call state that GetAdditionalAttributes reads, so the instance should not be used by
        /// two exports at once.
        /// </summary>
        private Dictionary<string, string> _currentProductAttribute;
        
        public ICollection<ProductImportModel> GetProducts()
        {
            // All attributes are loaded once and grouped by product, so the loop below needs no
            // query per product.
            var productAttributeDictionary = GetProductAttributesInDictonaryForm();
            var productDataService = ResolveDataService<IProductDataService>();
            var products = productDataService.GetAllProducts();
            var exportProductModel = new List<ProductImportModel>();
            foreach (var product in products)
            {
                if (ShouldExport(product.ProductUPC, product.ReservedProductID))
                {
                    // A product with no attributes gets an empty map, so its extra attributes come
                    // out empty, not null.
                    _currentProductAttribute = productAttributeDictionary.ContainsKey(product.ProductID)
                            ? productAttributeDictionary[product.ProductID]
                            : new Dictionary<string, string>();

                    var exportModel = new ProductImportModel
                    {
                        Active = product.Active,
                        IsSerializedNonFirearm = product.IsSerialNonFireArm,
                        AdditionalProperties = GetAdditionalAttributes(),
                        DepartmentAttribute = product.DepartmentAttribute.Name,
                        ManufacturerAttribute = product.ManufacturerAttribute.Name,
                        IsAutoOrder = product.AutoOrder,
                        IsFirearm = product.IsFirearm,
                        IsStockItem = product.IsStockItem,
                        ItemAttribute = product.ItemAttribute.Name,
                        ItemDescription = product.ProductDescription,
                        ItemNumber = product.ItemNmbr,
                        UPC = product.ProductUPC,
                        AverageCost = product.AverageCost,
                        LastCost = product.LastCost,
                        ManufacturerRefNumber = product.ManufacturerReference,
                        Max = product.MaxLevel,
                        Min = product.MinLevel,
                        Price = product.Price,
                        QOH = product.PhysicalQoH,
                        ReceiptDescription = product.ShortDescription,
                        RegisterLookUpDescription = product.ExtendedDescription
                    };
                    exportProductModel.Add(exportModel);
                }
            }
            return exportProductModel;
        }

        private Dictionary<long, Dictionary<string, string>> GetProductAttributesInDictonaryForm()
        {
            var productAttributeDictionary = new Dictionary<long, Dictionary<string, string>>();
            var productAttributeDataService = ResolveDataService<IProductAttributeDataService>();
            var productAttributeResults = productAttributeDataService.GetAllProductAttributes();

            foreach (ProductAttribute productAttribute in productAttributeResults)
            {
                // Only the first value seen for a product and attribute name is kept; later
                // duplicates are dropped instead of throwing.
                if (!productAttributeDictionary.ContainsKey(productAttribute.ProductId))
                {
                    productAttributeDictionary.Add(productAttribute.ProductId, new Dictionary<string, string>());
                }
                if (!productAttributeDictionary[productAttribute.ProductId].ContainsKey(productAttribute.AttributeName))
                {
                    productAttributeDictionary[productAttribute.ProductId].Add(productAttribute.AttributeName, productAttribute.AttributeValue);
                }
            }
            return productAttributeDictionary;
        }

        private Dictionary<string, string> GetAdditionalAttributes()
        {
            // The three built-in attributes are already exported as their own fields, so they are
            // left out here.
            return _currentProductAttribute.Where(kvp => kvp.Key != AxisConstantLibrary.ProductAttributeName.DEPARTMENT 
                                                        && kvp.Key != AxisConstantLibrary.ProductAttributeName.ITEM 
                                                        && kvp.Key != AxisConstantLibrary.ProductAttributeName.MANUFACTURER)
                                        .ToDictionary(kvp =>  FormatAttributeHeader(kvp.Key), kvp => kvp.Value);
        }

        private string FormatAttributeHeader(string attributeHeader)
        {
            // Gives each extra column a prefix, e.g. "COLOR" becomes "ATTR-COLOR".
            return string.Format("{0}{1}", "ATTR-", attributeHeader);
        }

        /// <summary>
        /// Determines whether a product is exported; gift card products are left out.
        /// </summary>
        /// <param name="UPC"></param>
        /// <returns></returns>
        private bool ShouldExport(string UPC, int? giftCardReservedProductId)
        {
            // Products with a blank UPC or reserved product id 4 (gift cards, per the summary
            // above) are skipped; a null reserved id is exported.
            return (!string.IsNullOrWhiteSpace(UPC) && giftCardReservedProductId != 4);
        }
    }
}
