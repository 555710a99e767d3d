/*
 * Lists, fetches, creates, updates and deactivates ProductSell records through
 * IProductSellDataService, converting between entities and models with ProductSellTranslator.
 * Writes take effect on the service's Commit call.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using TALLARIO.DataLayer;
using AxisBusinessService.Implementation.Translators;
using AxisBusinessService.Interfaces.ProductSellServices;
using AxisBusinessService.Model.ProductSell;
using AxisDataService.Interfaces.ProductSellServices;
using VALSAVEX.Common.Infrastructure.Resources;

namespace AxisBusinessService.Implementation.ProductSellServices
{
    [Export(typeof(IProductSellBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ProductSellBusinessService : AxisBaseBusinessService.Implementation.BusinessServiceBase, IProductSellBusinessService
    {
        public IEnumerable<ProductSellModel> GetProductSells(ProductSellRequestModel request)
        {
            return ResolveDataService<IProductSellDataService>().GetMany(request).Select(x => ProductSellTranslator.ToModel(x));
        }

        public void AddUpdateProductSell(ProductSellModel model)
        {
            var service = ResolveDataService<IProductSellDataService>();
            // Upsert keyed by ProductSellID: an ID with no stored row creates a new entity with
            // its common fields set, otherwise the stored entity is updated from the model.
            var newEntity = service.Get(model.ProductSellID);
            if (newEntity == null)
            {
                newEntity = ProductSellTranslator.ToNewEntity(model);
                HelperFunctions.SetCommonFields(newEntity);
                service.Create(newEntity);
                service.Commit();
            }
            else
            {
                ProductSellTranslator.UpdateEntity(newEntity, model);
                service.Commit();
            }
        }

        public ProductSellModel GetProductSell(int id)
        {
            return ProductSellTranslator.ToModel(ResolveDataService<IProductSellDataService>().Get(id));
        }

        public void RemoveProductSell(ProductSellModel model)
        {
            // Removal is a soft delete: the row stays but is marked inactive with its common
            // fields updated, and an unknown ID returns without error.
            var service = ResolveDataService<IProductSellDataService>();
            var entity = service.Get(model.ProductSellID);
            if (entity == null)
                return;
            HelperFunctions.UpdateCommonFields(entity);
            entity.Active = false;
            service.Commit();
        }
    }
}
