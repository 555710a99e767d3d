using System.Collections.Generic;
using AxisBusinessService.Model.DataModels;
using UIModels.DataSync;

namespace UIRequestProcessorService.Interfaces.DataSync
{
    /// <summary>
    /// Sends products to the other stores through data sync.
    /// </summary>
    public interface IProductDataSyncRequestProcessor
    {
        /// <summary>
        /// Sends a new product with its attributes.
        /// </summary>
        void SendNewProductMessage(ProductMessageRequest request, List<ProductAttribute> attributes);

        /// <summary>
        /// Sends a batch of products in one message.
        /// </summary>
        void SendProductsMessage(List<ProductMessageRequest> requests);
    }
}
