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

        Department GetOrCreateDepartment(TALLARIOEntities context, string departmentName);

        /// <summary>
        /// Sets the product's attribute ("DEPARTMENT", "ITEM" or "MANUFACTURER") to the named value.
        /// </summary>
        void UpdateProduct(TALLARIOEntities context, Product product, string attributeName, string name);
    }
}
