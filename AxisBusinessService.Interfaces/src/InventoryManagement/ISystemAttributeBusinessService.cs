/*
 * Manages each product's department, item and manufacturer. It reads an attribute by name, creates
 * it when missing, sets it on one product or many, and refreshes which attributes are inactive.
 * Most members take the caller's TALLARIOEntities, so lookups, new rows and product changes all
 * share one context that the caller saves. The AddOrUpdate overloads with only a product and a
 * name, and the parameterless UpdateAllInactive, take no context from the caller.
 */
using System.Collections.Generic;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Interfaces.InventoryManagement
{
    /// <summary>
    /// The department, item and manufacturer attributes of products.
    /// </summary>
    public interface ISystemAttributeBusinessService
    {
        void AddOrUpdateDepartment(TALLARIOEntities context, Product product, string departmentName);

        void AddOrUpdateItem(TALLARIOEntities context, Product product, string itemName);

        void AddOrUpdateManufacturer(TALLARIOEntities context, Product product, string manufacturerName);

        /// <summary>
        /// Gets the items of the names, creating those that don't exist.
        /// </summary>
        IEnumerable<Item> BulkGetOrCreateItems(TALLARIOEntities context, IEnumerable<string> itemNames);

        /// <summary>
        /// Gets the manufacturers of the names, creating those that don't exist.
        /// </summary>
        IEnumerable<Manufacturer> BulkGetOrCreateManufacturers(TALLARIOEntities context, IEnumerable<string> manufacturerNames);

        /// <summary>
        /// The Get members only return an existing row, while GetOrCreate also adds the row when
        /// the name is new. Departments, manufacturers and items each have this pair.
        /// </summary>
        Department GetOrCreateDepartment(TALLARIOEntities context, string departmentName);

        /// <summary>
        /// Sets the product's attribute ("DEPARTMENT", "ITEM" or "MANUFACTURER") to the named value.
        /// </summary>
        void UpdateProduct(TALLARIOEntities context, Product product, string attributeName, string name);

        Department GetDepartment(TALLARIOEntities context, string departmentName);

        /// <summary>
        /// The bulk members take all the names at once, so one call resolves a whole batch instead
        /// of one lookup per product.
        /// </summary>
        IEnumerable<Department> BulkGetOrCreateDepartments(TALLARIOEntities context, IEnumerable<string> departmentNames);

        void AddOrUpdateDepartment(Product product, string departmentName);

        void BulkUpdateDepartment(TALLARIOEntities context, IEnumerable<Product> products, string departmentName);

        Manufacturer GetManufacturer(TALLARIOEntities context, string manufacturerName);

        Manufacturer GetOrCreateManufacturer(TALLARIOEntities context, string manufacturerName);

        void AddOrUpdateManufacturer(Product product, string manufacturerName);

        void BulkUpdateManufacturer(TALLARIOEntities context, IEnumerable<Product> products, string manufacturerName);

        Item GetItem(TALLARIOEntities context, string itemName);

        Item GetOrCreateItem(TALLARIOEntities context, string itemName);

        void AddOrUpdateItem(Product product, string itemName);

        void BulkUpdateItem(TALLARIOEntities context, IEnumerable<Product> products, string itemName);

        /// <summary>
        /// Takes the attribute by name, as UpdateProduct does, and applies that value to every
        /// product passed in.
        /// </summary>
        void BulkUpdateAllProducts(TALLARIOEntities context, IEnumerable<Product> products, string attributeName, string name);

        /// <summary>
        /// Inactive flags are refreshed either for all three attributes together or for one
        /// attribute at a time, through the members that follow.
        /// </summary>
        void UpdateAllInactive();

        void UpdateAllInactive(TALLARIOEntities context);

        void UpdateInactiveDepartments(TALLARIOEntities context);

        void UpdateInactiveManufacturers(TALLARIOEntities context);

        void UpdateInactiveItems(TALLARIOEntities context);
    }
}
