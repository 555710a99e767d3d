using System.Collections.Generic;
using AxisBaseBusinessService.Interfaces;
using AxisBusinessService.Model.Product;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Interfaces.ProductServices
{
    /// <summary>
    /// Adds or updates a product's attribute values (attribute descriptors).
    /// </summary>
    public interface IAddUpdateProductAttributeService : IBusinessService
    {
        /// <summary>
        /// Gives the product the attribute value, adding the attribute and the descriptor when
        /// they are new.
        /// </summary>
        void AddProductAttribute(Product product, ProductAttributeRequest request);

        /// <summary>
        /// Sets the attribute value of the request's product, replacing its current value.
        /// </summary>
        void AddUpdateProductAttribute(ProductAttributeRequest request);

        IDictionary<string, Descriptor> Descriptors { get; set; }

        IDictionary<string, global::TALLARIO.DataLayer.Attribute> Attributes { get; set; }

        void AddProductAttribute(ProductAttributeRequest request);
    }
}
