/*
 * Looks up attributes, descriptors and the product links that join them, along with departments,
 * items, manufacturers and required-attribute rows. Most lookups filter on Active, StoreId and
 * CompanyId. The department, item and manufacturer lookups and GetAttributeValueByName filter on
 * Active but not on store or company, and GetAllProductAttributes filters on store and company but
 * not on Active. The two map methods upper-case their keys so callers can look entries up without
 * regard to case. Single-entity lookups return null when nothing matches.
 */
using System.ComponentModel.Composition;
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.Entity;
using TALLARIO.DataLayer;
using AxisBaseDataService.Implementation;
using AxisBusinessService.Model.DataModels;
using AxisDataService.Interfaces.Product;
using Attribute = TALLARIO.DataLayer.Attribute;
using AxisBaseDataService.Interfaces;
using AxisConstantLibrary;
using AxisExceptionTypes;

namespace AxisDataService.Implementation.Product
{
    [Export(typeof(IProductAttributeDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class ProductAttributeDataService : DataServiceBase, IProductAttributeDataService
    {
        /// <summary>
        /// This is an explicit interface implementation, so it can only be called through
        /// IProductAttributeDataService. It returns the value linked to the attribute named by
        /// ProductAttributeName.MANUFACTURER.
        /// </summary>
        string IProductAttributeDataService.GetManufacturer(long productId)
        {
            return GetAttributeValueByName(productId, ProductAttributeName.MANUFACTURER);
        }

        /// <summary>
        /// Retrieve an Attribute entity by attribute name.
        /// </summary>
        /// <param name="name">Name of the attribute.</param>
        public Attribute GetAttributeByName(string name)
        {
            return DataAccessService.All<Attribute>().FirstOrDefault(a => a.AttributeName == name && a.Active && a.StoreID == StoreId && a.CompanyID == CompanyId);
        }
        
        /// <summary>
        /// Returns a Descriptor entity given the descriptor's value.
        /// </summary>
        /// <param name="value">The descriptor value.</param>
        public Descriptor GetDescriptorByValue(string value)
        {
            return DataAccessService.All<Descriptor>().FirstOrDefault(a => a.DescriptorValue == value && a.Active && a.StoreID == StoreId && a.CompanyID == CompanyId);
        }
        
        /// <summary>
        /// Gets a ProductAttributeDescriptor entity given the product and attribute ids.
        /// </summary>
        /// <returns>ProductAttributeDescriptor entity.</returns>
        public ProductAttributeDescriptor GetProductAttributeDescriptor(long productId, string attributeName)
        {
            // Include loads the Descriptor along with the row, so callers can read its value
            // without another query. The row stays tracked, unlike the NoTracking read in
            // GetAttributeValueByName.
            return DataAccessService.All<ProductAttributeDescriptor>()
                                     .Include(a => a.Descriptor)
                                     .FirstOrDefault(pad => pad.Active && pad.StoreID == StoreId && pad.CompanyID == CompanyId
                                          && pad.ProductID == productId
                                          && pad.Attribute.AttributeName == attributeName);
        }
        
        private string GetAttributeValueByName(long productId, string attributeName)
        {
            // DefaultIfEmpty("") makes the result an empty string rather than null when the
            // product has no active link for this attribute name.
            return DataAccessService.NoTracking<ProductAttributeDescriptor>()
                                 .Where(pad => pad.Active && pad.Attribute.AttributeName == attributeName && pad.ProductID == productId)
                                 .Select(pad => pad.Descriptor.DescriptorValue)
                                 .DefaultIfEmpty("")
                                 .FirstOrDefault();
        }
        
        /// <summary>
        /// Get a dictionary for type Attribute for all attribute names (uppercase) detected in Attribute table.
        /// </summary>
        public IDictionary<string, Attribute> GetAttributeNameAttributeMap()
        {
            // Keys are AttributeName.ToUpper(). ToDictionary throws if two active attributes
            // upper-case to the same key.
            return DataAccessService.All<Attribute>()
                                    .Where(pad => pad.Active && pad.StoreID == StoreId && pad.CompanyID == CompanyId)
                                    .ToDictionary(a => a.AttributeName.ToUpper(), a => a);
        }

        public IDictionary<string, Descriptor> GetDescriptorValueDescriptorMap()
        {
            // ToList brings the rows into memory so they can be grouped with
            // StringComparer.InvariantCultureIgnoreCase. Each group keeps its first descriptor, so
            // "Black" and "BLACK" become one entry under the key "BLACK".
            return DataAccessService.All<Descriptor>()
                .Where(pad => pad.Active && pad.StoreID == StoreId && pad.CompanyID == CompanyId)
                .ToList()
                .GroupBy(desc => desc.DescriptorValue, StringComparer.InvariantCultureIgnoreCase)
                .Select(grp => grp.FirstOrDefault())
                .ToDictionary(a => a?.DescriptorValue.ToUpper(), a => a);
        }

        public List<ProductAttribute> GetAllProductAttributes()
        {
            // Each link becomes one ProductAttribute, so a product with three attribute links
            // yields three entries. Inactive links are included.
            return DataAccessService.NoTracking<ProductAttributeDescriptor>()
                                    .Where(x => x.CompanyID == CompanyId && x.StoreID == StoreId)
                                    .Select(x => new ProductAttribute
                                    {
                                        ProductId = x.ProductID,
                                        AttributeName = x.Attribute.AttributeName,
                                        AttributeValue = x.Descriptor.DescriptorValue
                                    }).ToList();
        }

        public RequiredAttribute GetRequiredForAllItemsAttribute(string attributeName)
        {
            // Only rows whose Item is the empty string match.
            return DataAccessService.All<RequiredAttribute>()
                                    .FirstOrDefault(ra => ra.AttributeName == attributeName && ra.Item == ""
                                                          && ra.Active && ra.StoreID == StoreId
                                                          && ra.CompanyID == CompanyId);
        }

        public Department GetDepartmentByName(string name)
        {
            return DataAccessService.All<Department>().FirstOrDefault(d => d.Name == name && d.Active);
        }

        public Item GetItemByName(string name)
        {
            return DataAccessService.All<Item>().FirstOrDefault(d => d.Name == name && d.Active);
        }

        public Manufacturer GetManufacturerByName(string name)
        {
            return DataAccessService.All<Manufacturer>().FirstOrDefault(d => d.Name == name && d.Active);
        }
    }
}
