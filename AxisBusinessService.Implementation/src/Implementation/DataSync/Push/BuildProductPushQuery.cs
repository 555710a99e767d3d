/*
 * Builds the product push query, loading the department, item and manufacturer attributes with
 * each product, and lets callers narrow it to given UPCs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data.Entity;
using System.Linq;

using TALLARIO.DataLayer;

using AxisBaseBusinessService.Implementation;
using AxisBaseBusinessService.Interfaces;

using AxisBusinessService.Interfaces.DataSync.Push;

namespace AxisBusinessService.Implementation.DataSync.Push
{
    [Export(typeof(IBuildDataPushQuery<Product>))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class BuildProductPushQuery : BusinessServiceBase, IBuildDataPushQuery<Product>
    {
        public IQueryable<Product> BuildPushQuery()
        {
            using (this.ServiceDataAccessHandle)
            {
                // Products with a null or empty UPC are skipped, so every returned row has a UPC
                // that the list overload can match against. Results are in ProductID order.
                return this.DataServiceUnitOfWork.DataAccessService.NoTracking<Product>().Include(p => p.DepartmentAttribute).Include(p => p.ItemAttribute).Include(p => p.ManufacturerAttribute).Where(p => !string.IsNullOrEmpty(p.ProductUPC)).OrderBy(c => c.ProductID);
            }
        }

        public IQueryable<Product> BuildPushQuery(IList<string> identifierList)
        {
            // Matching is by exact UPC string on top of the full query, so the UPC rule still
            // applies. An empty list returns no products.
            return this.BuildPushQuery().Where(x => identifierList.Contains(x.ProductUPC));
        }
    }
}
