/*
 * Turns product requests into product messages. The UPC becomes the identifier, and the common and
 * store-specific parts are both mapped by AutoMapper from the same request. A new product goes out
 * as a single message with its attributes; a list of products goes out as one batch.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using AutoMapper;
using AxisBusinessService.Model.DataModels;
using DradaRex.Store.StoreMessages.Contract.Messages;
using UIModels.DataSync;
using UIRequestProcessorService.Interfaces.DataSync;

namespace AxisBusinessService.Implementation.DataSync.RequestProcessors
{
    /// <summary>
    /// Sends products to the other stores, each identified by its UPC.
    /// </summary>
    [Export(typeof(IProductDataSyncRequestProcessor))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ProductDataSyncRequestProcessor : DataSyncRequestProcessorBase, IProductDataSyncRequestProcessor
    {
        /// <summary>
        /// Runs once for the type, before any instance is used. It registers both maps from the
        /// request, and AutoMapper fills each part's fields by matching names.
        /// </summary>
        static ProductDataSyncRequestProcessor()
        {
            // The request carries both parts of the message under their own names.
            Mapper.CreateMap<ProductMessageRequest, CommonProductData>();
            Mapper.CreateMap<ProductMessageRequest, StoreSpecificProductData>();
        }

        public void SendNewProductMessage(ProductMessageRequest request, List<ProductAttribute> attributes)
        {
            var message = ToProductMessage(request);
            // Replaces the empty list from ToProductMessage with one AddProductAttribute per given
            // name and value.
            message.Attributes = attributes.Select(a => new AddProductAttribute(a.AttributeName, a.AttributeValue)).ToList();
            Send(message);
        }

        public void SendProductsMessage(List<ProductMessageRequest> requests)
        {
            var message = new ProductsMessage { ProductMessageList = requests.Select(ToProductMessage).ToList() };
            // Send stamps only the outer batch message, so each inner product message is stamped
            // here as well.
            message.ProductMessageList.ForEach(Stamp);
            Send(message);
        }

        private static ProductMessage ToProductMessage(ProductMessageRequest request)
        {
            // Attributes start empty, so products sent in a batch carry an empty list rather than
            // null.
            return new ProductMessage
            {
                Identifier = request.ProductUPC,
                CommonData = Mapper.Map<ProductMessageRequest, CommonProductData>(request),
                StoreData = Mapper.Map<ProductMessageRequest, StoreSpecificProductData>(request),
                Attributes = new List<AddProductAttribute>()
            };
        }
    }
}
