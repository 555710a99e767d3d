/*
 * Picks out the Product changes that touch any of a fixed set of store-level fields and packs them
 * into StoreSpecificProductUpdate messages, each holding at most 20 products.
 * GenerateAxisStoreMessages first resets the message list, then filters the changes, then walks
 * the filtered list in batches. For each batch it builds one message: the base class's
 * SetCommonFields fills the shared fields, and one StoreSpecificProductData is added per product.
 * The message list and the filtered changes are kept in instance fields, so concurrent calls on
 * one instance share them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Axis.Shared.Common.Helpers;
using DradaRex.Common.AxisMessages.Contract;
using DradaRex.Store.StoreMessages.Contract.Messages;

namespace TALLARIO.DataLayer.DataSync.MessageGenerator
{
    public class StoreSpecificProductDataSyncMessageGenerator : BaseDataSyncMessageGenerator, IDataSyncMessageGenerator
    {
        /// <summary>
        /// Each change's PropertyName is compared against these names. A Product change that
        /// contains none of them is skipped entirely.
        /// </summary>
        private static readonly List<string> StoreSpecificProductFields = new List<string>
        {
            PropertyUtil<Product>.GetName(x => x.ProductUPC),
            PropertyUtil<Product>.GetName(x => x.AutoOrder),
            PropertyUtil<Product>.GetName(x => x.AdjustedMinMaxBy),
            PropertyUtil<Product>.GetName(x => x.MinLevel),
            PropertyUtil<Product>.GetName(x => x.MaxLevel),
            PropertyUtil<Product>.GetName(x => x.SuggestedMin),
            PropertyUtil<Product>.GetName(x => x.SuggestedMax),
            PropertyUtil<Product>.GetName(x => x.AgeVerification),
            PropertyUtil<Product>.GetName(x => x.Price),
            PropertyUtil<Product>.GetName(x => x.LastCost),
            PropertyUtil<Product>.GetName(x => x.AverageCost),
            PropertyUtil<Product>.GetName(x => x.PhysicalQoH),
            PropertyUtil<Product>.GetName(x => x.QtyOnOrder),
            PropertyUtil<Product>.GetName(x => x.QtyOnOrderExcluded),
            PropertyUtil<Product>.GetName(x => x.QtyCommitted)
        };
        
        /// <summary>
        /// A new list is assigned on every call, so a list returned by an earlier call is not
        /// changed by later calls.
        /// </summary>
        private IList<AxisStoreMessage> _syncMessages = new List<AxisStoreMessage>();
        private List<DataSyncEntity> _storeSpecificChanges;

        public IList<AxisStoreMessage> GenerateAxisStoreMessages(IList<DataSyncEntity> modifiedEntities)
        {
            _syncMessages = new List<AxisStoreMessage>();
            
            _storeSpecificChanges = GetStoreSpecificChanges(modifiedEntities);

            if (!_storeSpecificChanges.Any())
                return _syncMessages;
            
            // This is the number of 20-item batches, rounded up. For example, 45 changes give
            // Ceiling(2.25) = 3 batches. The decimal cast keeps the division from truncating to 2.
            var counter = (int)Math.Ceiling((decimal)_storeSpecificChanges.Count / 20);
            
            for (var i = 1; i <= counter; i++)
            {
                // Batch i covers items 20*(i-1) through 20*i-1. With 45 changes, the third batch
                // holds the last 5.
                CreateStoreSpecificProductUpdates(_storeSpecificChanges.Skip(20 * (i - 1)).Take(20));
            }

            return _syncMessages;
        }

        private List<DataSyncEntity> GetStoreSpecificChanges(IEnumerable<DataSyncEntity> modifiedEntity)
        {
            // An entity is kept once if at least one of its properties is in the field list,
            // however many fields changed. All fields are then copied from the current Product,
            // not only the changed ones.
            return modifiedEntity
                .Where(e => e.Entity is Product &&
                       e.DataSyncPropertyList.Any(a => StoreSpecificProductFields.Contains(a.PropertyName)))
                .ToList();
        }

        private void CreateStoreSpecificProductUpdates(IEnumerable<DataSyncEntity> entityList)
        {
            var store = new StoreSpecificProductUpdate();
            // The base-class fields are set on the message before any products are added to it.
            SetCommonFields(store);

            foreach (var entity in entityList)
            {
                var storeSpecificProduct = CreateStoreProductData(entity);
                store.StoreSpecificProductDataUpdateList.Add(storeSpecificProduct);
            }
            
            _syncMessages.Add(store);
        }
        
        private StoreSpecificProductData CreateStoreProductData(DataSyncEntity entity)
        {
            // The cast holds because GetStoreSpecificChanges only passes entities whose Entity is
            // a Product.
            var product = (Product)entity.Entity;
            
            // OriginalProductUPC takes the change's IdentifierValue rather than the entity's
            // ProductUPC. Every other field is copied from the current Product.
            return new StoreSpecificProductData
            {
                OriginalProductUPC = entity.IdentifierValue,
                ProductUPC = product.ProductUPC,
                AutoOrder = product.AutoOrder,
                AdjustedMinMaxBy = product.AdjustedMinMaxBy,
                MinLevel = product.MinLevel,
                MaxLevel = product.MaxLevel,
                SuggestedMin = product.SuggestedMin,
                SuggestedMax = product.SuggestedMax,
                AgeVerification = product.AgeVerification,
                Price = product.Price,
                LastCost = product.LastCost,
                AverageCost = product.AverageCost,
                PhysicalQoH = product.PhysicalQoH,
                QtyOnOrder = product.QtyOnOrder,
                QtyOnOrderExcluded = product.QtyOnOrderExcluded,
                QtyCommitted = product.QtyCommitted
            };
        }
    }
}
