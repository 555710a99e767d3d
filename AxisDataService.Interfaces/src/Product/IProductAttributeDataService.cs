using System.Collections.Generic;

using AxisBaseDataService.Interfaces;
using AxisBusinessService.Model.DataModels;
using TALLARIO.DataLayer;
using Attribute = TALLARIO.DataLayer.Attribute;

namespace AxisDataService.Interfaces.Product
{
    /// <summary>
    /// Data service contract of ProductAttributeDataService: attribute/descriptor maps, dept/item/manufacturer by name, required attributes.
    /// </summary>
    public interface IProductAttributeDataService : IDataService, IDataServiceInitialize
    {
        string GetManufacturer(long productId);

        /// <summary>
        /// Retrieve an Attribute entity by attribute name.
        /// </summary>
        /// <param name="name">Name of the attribute.</param>
        Attribute GetAttributeByName(string name);

        /// <summary>
        /// Returns a Descriptor entity given the descriptor's value.
        /// </summary>
        /// <param name="value">The descriptor value.</param>
        Descriptor GetDescriptorByValue(string value);

        /// <summary>
        /// Gets a ProductAttributeDescriptor entity given the product and attribute ids.
        /// </summary>
        /// <returns>ProductAttributeDescriptor entity.</returns>
        ProductAttributeDescriptor GetProductAttributeDescriptor(long productId, string attributeName);

        /// <summary>
        /// Get a dictionary for type Attribute for all attribute names (uppercase) detected in Attribute table.
        /// </summary>
        IDictionary<string, Attribute> GetAttributeNameAttributeMap();

        IDictionary<string, Descriptor> GetDescriptorValueDescriptorMap();

        List<ProductAttribute> GetAllProductAttributes();

        RequiredAttribute GetRequiredForAllItemsAttribute(string attributeName);

        Department GetDepartmentByName(string name);

        Item GetItemByName(string name);

        Manufacturer GetManufacturerByName(string name);
    }
}
