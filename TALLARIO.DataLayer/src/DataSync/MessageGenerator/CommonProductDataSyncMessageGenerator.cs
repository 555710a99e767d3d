/*
 * Turns modified sync entities into store messages carrying product data.
 * GenerateAxisStoreMessages keeps only the products that have a changed common field and splits
 * them into batches of 20. It passes each batch to CreateCommonProductUpdates, which builds one
 * CommonProductDataUpdate holding one CommonProductData per product and appends it to an instance
 * list. That list is what the call returns. Both instance lists are reassigned on every call, so
 * results from an earlier call are not mixed into a later one.
 */
using System.Collections.Generic;
using System.Linq;
using DradaRex.Common.AxisMessages.Contract;
using DradaRex.Store.StoreMessages.Contract.Messages;
using Axis.Shared.Common.Helpers;

namespace TALLARIO.DataLayer.DataSync.MessageGenerator
{
    /// <summary>
    /// Sends product changes in messages of up to 20 products each, but only when a field in
    /// _commonProductFields changed.
    /// </summary>
    public class CommonProductDataSyncMessageGenerator : BaseDataSyncMessageGenerator, IDataSyncMessageGenerator
    {
        #region Fields
        /// <summary>
        /// Names come from expressions, so renaming a Product property updates this list at compile
        /// time.
        /// </summary>
        private static readonly List<string> _commonProductFields = new List<string>
        {
            PropertyUtil<Product>.GetName(x => x.Active),
            PropertyUtil<Product>.GetName(x => x.IsFirearm),
            PropertyUtil<Product>.GetName(x => x.IsStockItem),
            PropertyUtil<Product>.GetName(x => x.ProductUPC),
            PropertyUtil<Product>.GetName(x => x.ItemNmbr),
            PropertyUtil<Product>.GetName(x => x.ManufacturerReference),
            PropertyUtil<Product>.GetName(x => x.ProductDescription),
            PropertyUtil<Product>.GetName(x => x.ShortDescription),
            PropertyUtil<Product>.GetName(x => x.ExtendedDescription),
            PropertyUtil<Product>.GetName(x => x.DepartmentID),
            PropertyUtil<Product>.GetName(x => x.ItemID),
            PropertyUtil<Product>.GetName(x => x.ManufacturerID),
            PropertyUtil<Product>.GetName(x => x.ReservedProductID),
            PropertyUtil<Product>.GetName(x => x.IsWeb),
            PropertyUtil<Product>.GetName(x => x.WebPrice),
            PropertyUtil<Product>.GetName(x => x.HasSerialTrack),
            PropertyUtil<Product>.GetName(x => x.HasFirearmInventory)
        };

        /// <summary>
        /// Filled by CreateCommonProductUpdates and returned by GenerateAxisStoreMessages, so a
        /// batch must be built only after the call has reset it.
        /// </summary>
        private IList<AxisStoreMessage> _syncMessages = new List<AxisStoreMessage>();
        /// <summary>
        /// Holds the filtered products of the most recent call only.
        /// </summary>
        private List<DataSyncEntity> _commonChanges;
        #endregion

        #region Public Methods
        public IList<AxisStoreMessage> GenerateAxisStoreMessages(IList<DataSyncEntity> modifiedEntities)
        {
            // The list is replaced on each call so earlier messages are not returned again.
            _syncMessages = new List<AxisStoreMessage>();

            _commonChanges = GetCommonChanges(modifiedEntities);

            // When no entity is a product with a common-field change, including empty input, the
            // result is an empty list and no message is built.
            if (_commonChanges.Any())
            {
                // This is ceiling(count / 20), e.g. 45 changes give batches of 20, 20 and 5.
                var Iterations = (int)System.Math.Ceiling((_commonChanges.Count / (decimal)20));
                // The loop counts from 1, so the skip is 20 * (i - 1). With 45 changes, i = 3
                // skips 40 and takes the last 5.
                for (int i = 1; i <= Iterations; i++)
                {
                    CreateCommonProductUpdates(_commonChanges.Skip((20 * (i - 1))).Take(20));
                }
            }
            // A later call assigns a new list rather than clearing this one, so the list returned
            // here keeps its messages.
            return _syncMessages;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// A product is included only if at least one of its changed properties is a common field,
        /// but the whole common record is sent.
        /// </summary>
        private List<DataSyncEntity> GetCommonChanges(IEnumerable<DataSyncEntity> modifiedEntity) =>
            modifiedEntity.Where(e => (e.Entity is Product)
            && e.DataSyncPropertyList.Any(a => _commonProductFields.Contains(a.PropertyName))).ToList();

        /// <summary>
        /// Builds exactly one message per batch, and the products inside it stay in input order.
        /// </summary>
        private void CreateCommonProductUpdates(IEnumerable<DataSyncEntity> entityList)
        {
            var cpDataUpdate = new CommonProductDataUpdate();
            // The inherited common fields are set once per message, before any product is added.
            SetCommonFields(cpDataUpdate);

            foreach (var entity in entityList)
            {
                var cpData = CreateCommonProductData(entity);

                cpDataUpdate.CommonProductDataUpdateList.Add(cpData);
            }

            _syncMessages.Add(cpDataUpdate);
        }

        private CommonProductData CreateCommonProductData(DataSyncEntity entity)
        {
            // The cast cannot fail here, because GetCommonChanges only passes entities whose
            // Entity is a Product.
            var product = (Product)entity.Entity;

            // Department, item and manufacturer are sent as the names of the related attributes,
            // not as the IDs that the field list watches. OriginalProductUPC comes from the sync
            // identifier, while ProductUPC is the product's current value.
            return new CommonProductData
            {
                OriginalProductUPC = entity.IdentifierValue,
                ProductUPC = product.ProductUPC,
                Active = product.Active,
                IsFirearm = product.IsFirearm,
                IsStockItem = product.IsStockItem,
                ItemNumber = product.ItemNmbr,
                ManufacturerReference = product.ManufacturerReference,
                ProductDescription = product.ProductDescription,
                ShortDescription = product.ShortDescription,
                ExtendedDescription = product.ExtendedDescription,
                Department = product.DepartmentAttribute.Name,
                Item = product.ItemAttribute.Name,
                Manufacturer = product.ManufacturerAttribute.Name,
                ReservedProductID = product.ReservedProductID,
                IsWeb = product.IsWeb,
                WebPrice = product.WebPrice,
                HasFirearmInventory = product.HasFirearmInventory,
                HasSerialTrack = product.HasSerialTrack
            };
        }
        #endregion
    }
}
