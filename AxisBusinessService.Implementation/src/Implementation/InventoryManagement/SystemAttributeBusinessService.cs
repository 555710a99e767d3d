/*
 * Finds, creates and reactivates the department, manufacturer and item records that products point
 * to, assigns them to products singly or in bulk, and deactivates records that have no products
 * left. Overloads without a TALLARIOEntities context open their own and save at the end, while the
 * context-taking ones leave most saving to the caller. Single-name lookups check entities the
 * context already tracks before querying the database. Department changes on saved products also
 * record adjustments through an IAdjustmentService taken from ServiceLocator.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;
using TALLARIO.DataLayer;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Accounting.Interfaces;
using AxisBusinessService.Interfaces.InventoryManagement;
using Axis.Shared.Common.Helpers;

namespace AxisBusinessService.Implementation.InventoryManagement
{
    [Export(typeof(ISystemAttributeBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class SystemAttributeBusinessService : BusinessServiceBase, ISystemAttributeBusinessService
    {  
        /// <summary>
        /// Records with an ID at or below this value are never deactivated by the UpdateInactive
        /// methods.
        /// </summary>
        private const int UndefinedAttributeId = 1;

        /// <summary>
        /// Keeps at most the first 50 characters: a 60-character name becomes its first 50, and a
        /// shorter name comes back whole. A null name throws.
        /// </summary>
        private string TruncateName(string name)
        {
            var maxLength = Math.Min(50, name.Length);
            return name.Substring(0, maxLength);
        }

        public Department GetDepartment(TALLARIOEntities context, string departmentName)
        {
            // Local holds the entities the context tracks, including ones added but not yet saved,
            // so a name created earlier in the same context is found before the database is
            // queried.
            var dbDepartment = context.Departments.Local.FirstOrDefault(d => d.Name == departmentName);
            if (dbDepartment == null)
            {
                dbDepartment = context.Departments.FirstOrDefault(d => d.Name == departmentName);
            }

            return dbDepartment;
        }

        /// <summary>
        /// A new department is only added to the context, so its DepartmentID stays 0 until
        /// something calls SaveChanges. An existing department is reactivated.
        /// </summary>
        public Department GetOrCreateDepartment(TALLARIOEntities context, string departmentName)
        {            
            var dbDepartment = GetDepartment(context, departmentName);
            if (dbDepartment == null)
            {
                dbDepartment = new Department { Name = departmentName };
                context.Departments.Add(dbDepartment); 
            }
            dbDepartment.Active = true;

            return dbDepartment;
        }

        public IEnumerable<Department> BulkGetOrCreateDepartments(TALLARIOEntities context, IEnumerable<string> departmentNames)
        {
            // Names are cut to 50 characters before de-duplicating, so two long names that share
            // their first 50 characters yield one record.
            var truncatedNames = departmentNames.Select(TruncateName).Distinct();

            // Unlike the single-name lookup, this queries only the database and ignores unsaved
            // entities in Local.
            var dbDepartments = context.Departments.Where(dept => truncatedNames.Contains(dept.Name));
            // Foreach runs the query and reactivates every stored department that matches a
            // requested name.
            dbDepartments.Foreach(dept => dept.Active = true);

            var dbNames = dbDepartments.Select(dept => dept.Name);

            // Example: the names A, A, B with only A stored reactivate A and add one new active B,
            // and nothing is saved here.
            var newDepartments = truncatedNames.Except(dbNames).Select(name => new Department { Name = name, Active = true }).ToList();
            context.Departments.AddRange(newDepartments);

            // The stored part is still a query and runs again when the result is enumerated. The
            // new part is the materialized list.
            return dbDepartments.AsEnumerable().Concat(newDepartments);
        }

        /// <summary>
        /// Opens a short-lived context, runs the context-taking overload, then saves everything
        /// that context tracks.
        /// </summary>
        public void AddOrUpdateDepartment(Product product, string departmentName)
        {
            using (var context = new TALLARIOEntities())
            {
                AddOrUpdateDepartment(context, product, departmentName);
                context.SaveChanges();
            }
        }

        public void AddOrUpdateDepartment(TALLARIOEntities context, Product product, string departmentName)
        {
            BulkUpdateDepartment(context, new[] { product }, departmentName);
        }

        public void BulkUpdateDepartment(TALLARIOEntities context, IEnumerable<Product> products, string departmentName)
        {
            var departmentChanges = new Dictionary<Product, int>();
            var newDepartment = GetOrCreateDepartment(context, departmentName);

            departmentChanges.Clear();

            foreach (var product in products)
            {
                // Only products that are already saved (ProductID above 0) and whose department
                // name differs get an adjustment entry. Unsaved products just get the new
                // department.
                if (product.ProductID > 0 && product.DepartmentAttribute.Name != departmentName)
                {
                    // The old ID must be read before the reassignment below, which replaces the
                    // department the product points to.
                    departmentChanges.Add(product, product.DepartmentID);
                }
                product.DepartmentAttribute = newDepartment;
            }

            // Adjustments and the save happen only when a saved product actually changed
            // department.
            if (departmentChanges.Any())
            {
                CreateDepartmentAdjustments(context, departmentChanges, newDepartment);
                context.SaveChanges();
            }

            // The sweep queries the database, so it reflects product moves only once they are
            // saved. Its deactivations stay unsaved for the caller.
            UpdateInactiveDepartments(context);
        }

        private void CreateDepartmentAdjustments(TALLARIOEntities context, Dictionary<Product, int> departmentChanges, Department newDepartment)
        {
            var adjustmentService = ServiceLocator.GetInstance<IAdjustmentService>();
            // A department created in this call still has ID 0, so saving first gives it a real ID
            // to record in the adjustments. This also persists every other pending change in the
            // context.
            if (newDepartment.DepartmentID == 0)
                context.SaveChanges();
            // Each dictionary entry pairs a product with its previous DepartmentID.
            adjustmentService.BulkChangeDepartments(context, departmentChanges, newDepartment.DepartmentID);
        }

        public Manufacturer GetManufacturer(TALLARIOEntities context, string manufacturerName)
        {
            var dbManufacturer = context.Manufacturers.Local.FirstOrDefault(m => m.Name == manufacturerName);
            if (dbManufacturer == null)
            {
                dbManufacturer = context.Manufacturers.FirstOrDefault(m => m.Name == manufacturerName);
            }

            return dbManufacturer;
        }

        public Manufacturer GetOrCreateManufacturer(TALLARIOEntities context, string manufacturerName)
        {
            var dbManufacturer = GetManufacturer(context, manufacturerName);
            if (dbManufacturer == null)
            {
                dbManufacturer = new Manufacturer {Name = manufacturerName};
                context.Manufacturers.Add(dbManufacturer);
            }
            dbManufacturer.Active = true;

            return dbManufacturer;
        }

        /// <summary>
        /// Mirrors BulkGetOrCreateDepartments for manufacturers: names are truncated and
        /// de-duplicated, stored matches are reactivated, and the rest are added unsaved.
        /// </summary>
        public IEnumerable<Manufacturer> BulkGetOrCreateManufacturers(TALLARIOEntities context, IEnumerable<string> manufacturerNames)
        {
            var truncatedNames = manufacturerNames.Select(TruncateName).Distinct();

            var dbManufacturers = context.Manufacturers.Where(mfg => truncatedNames.Contains(mfg.Name));
            dbManufacturers.Foreach(mfg => mfg.Active = true);

            var dbNames = dbManufacturers.Select(mfg => mfg.Name);

            var newManufacturers = truncatedNames.Except(dbNames).Select(name => new Manufacturer { Name = name, Active = true }).ToList();
            context.Manufacturers.AddRange(newManufacturers);

            return dbManufacturers.AsEnumerable().Concat(newManufacturers);
        }

        public void AddOrUpdateManufacturer(Product product, string manufacturerName)
        {
            using (var context = new TALLARIOEntities())
            {
                AddOrUpdateManufacturer(context, product, manufacturerName);
                context.SaveChanges();
            }
        }

        public void AddOrUpdateManufacturer(TALLARIOEntities context, Product product, string manufacturerName)
        {
            BulkUpdateManufacturer(context, new[] { product }, manufacturerName);
        }

        public void BulkUpdateManufacturer(TALLARIOEntities context, IEnumerable<Product> products, string manufacturerName)
        {
            var dbManufacturer = GetOrCreateManufacturer(context, manufacturerName);

            // Manufacturer changes record no adjustments, unlike department changes.
            foreach (var product in products)
            {
                product.ManufacturerAttribute = dbManufacturer;
            }
            // This saves only if at least one product is already stored. For all-new products, the
            // caller's later save persists the assignment.
            if (products.Any(p => p.ProductID > 0))
                context.SaveChanges();
            // The sweep runs on every call, even when nothing was saved, and it judges emptiness
            // by the database state.
            UpdateInactiveManufacturers(context);
        }

        public Item GetItem(TALLARIOEntities context, string itemName)
        {
            var dbItem = context.Items.Local.FirstOrDefault(i => i.Name == itemName);
            if (dbItem == null)
            {
                dbItem = context.Items.FirstOrDefault(i => i.Name == itemName);
            }

            return dbItem;
        }

        /// <summary>
        /// Unlike the department and manufacturer versions, both the lookup and the creation use
        /// the name cut to 50 characters.
        /// </summary>
        public Item GetOrCreateItem(TALLARIOEntities context, string itemName)
        {
            var dbItem = GetItem(context, TruncateName(itemName));
            if (dbItem == null)
            {
                // The lookup above uses the truncated name, so a long name matches its stored
                // truncated form.
                dbItem = new Item { Name = TruncateName(itemName) };
                context.Items.Add(dbItem);
            }
            dbItem.Active = true;

            return dbItem;
        }

        public IEnumerable<Item> BulkGetOrCreateItems(TALLARIOEntities context, IEnumerable<string> itemNames)
        {
            var truncatedNames = itemNames.Select(TruncateName).Distinct();

            var dbItems = context.Items.Where(item => truncatedNames.Contains(item.Name));
            dbItems.Foreach(item => item.Active = true);

            var dbNames = dbItems.Select(item => item.Name);

            var newItems = truncatedNames.Except(dbNames).Select(name => new Item { Name = name, Active = true }).ToList();
            context.Items.AddRange(newItems);
            
            return dbItems.AsEnumerable().Concat(newItems);
        }

        public void AddOrUpdateItem(Product product, string itemName)
        {
            using (var context = new TALLARIOEntities())
            {
                AddOrUpdateItem(context, product, itemName);
                context.SaveChanges();
            }
        }

        public void AddOrUpdateItem(TALLARIOEntities context, Product product, string itemName)
        {
            BulkUpdateItem(context, new[] { product }, itemName);
        }

        public void BulkUpdateItem(TALLARIOEntities context, IEnumerable<Product> products, string itemName)
        {
            var dbItem= GetOrCreateItem(context, itemName);

            foreach (var product in products)
            {
                product.ItemAttribute = dbItem;
            }
            // This follows the same save rule as manufacturers: it saves here only when some
            // product already exists in the database.
            if (products.Any(p => p.ProductID > 0))
                context.SaveChanges();
            UpdateInactiveItems(context);
        }

        public void UpdateProduct(TALLARIOEntities context, Product product, string attributeName, string name)
        {
            BulkUpdateAllProducts(context, new [] { product }, attributeName, name);
        }

        public void BulkUpdateAllProducts(TALLARIOEntities context, IEnumerable<Product> products, string attributeName, string name)
        {
            // An attribute name that matches none of the three constants is ignored without error.
            switch (attributeName)
            {
                case AxisConstantLibrary.ProductAttributeName.DEPARTMENT:
                    BulkUpdateDepartment(context, products, name);
                    break;
                case AxisConstantLibrary.ProductAttributeName.ITEM:
                    BulkUpdateItem(context, products, name);
                    break;
                case AxisConstantLibrary.ProductAttributeName.MANUFACTURER:
                    BulkUpdateManufacturer(context, products, name);
                    break;
            }
        }

        /// <summary>
        /// Runs all three sweeps in a fresh context and saves the resulting deactivations.
        /// </summary>
        public void UpdateAllInactive()
        {
            using (var context = new TALLARIOEntities())
            {
                UpdateAllInactive(context);
                context.SaveChanges();
            }
        }

        public void UpdateAllInactive(TALLARIOEntities context)
        {
            UpdateInactiveDepartments(context);
            UpdateInactiveManufacturers(context);
            UpdateInactiveItems(context);
        }

        public void UpdateInactiveDepartments(TALLARIOEntities context)
        {
            // Deactivates each active department above the protected ID that no product
            // references. The change waits in the context until it is saved.
            context.Departments
                .Where(d => d.Active && d.DepartmentID > UndefinedAttributeId && !d.Products.Any())
                .Foreach(d => d.Active = false);
        }

        public void UpdateInactiveManufacturers(TALLARIOEntities context)
        {
            // This applies the same rule as for departments, to manufacturers.
            context.Manufacturers
                .Where(m => m.Active && m.ManufacturerID > UndefinedAttributeId && !m.Products.Any())
                .Foreach(d => d.Active = false);
        }
        
        public void UpdateInactiveItems(TALLARIOEntities context)
        {
            // This applies the same rule as for departments, to items.
            context.Items
                .Where(i => i.Active && i.ItemID > UndefinedAttributeId && !i.Products.Any())
                .Foreach(d => d.Active = false);
        }
    }
}
