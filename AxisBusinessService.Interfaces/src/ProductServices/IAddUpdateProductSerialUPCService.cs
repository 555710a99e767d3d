using System.Collections.Generic;
using AxisBaseBusinessService.Interfaces;
using AxisBusinessService.Model.Product;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Interfaces.ProductServices
{
    /// <summary>
    /// Keeps the serial UPC record of serialized non-firearm products.
    /// </summary>
    public interface IAddUpdateProductSerialUPCService : IBusinessService
    {
        /// <summary>
        /// Adds the serial UPC record of a new serialized product.
        /// </summary>
        void AddProductSerialUPC(long productId);

        /// <summary>
        /// Adds or updates the product's serial UPC record.
        /// </summary>
        void AddUpdateProductSerialUPC(ProductSerialUPCRequest request);

        IDictionary<long, SerialUPC> ProductSerialUPCMap { get; set; }
    }
}
