/*
 * Declares reads of department weights, as a whole set, by department name or through a product,
 * plus Save and Delete that each take the entity.
 */
using System.Collections.Generic;

using AxisBaseDataService.Interfaces;
using TALLARIO.DataLayer;

namespace AxisDataService.Interfaces.ProductInventoryServices
{
    /// <summary>
    /// Data service contract of DepartmentWeightService: CRUD department weights.
    /// </summary>
    public interface IDepartmentWeightService : IDataService, IDataServiceInitialize
    {
        ICollection<DepartmentWeight> GetAllDepartmentWeights();

        DepartmentWeight GetDepartmentWeightByDepartmentName(string name);

        /// <summary>
        /// Finds a weight through a product id rather than a department name.
        /// </summary>
        DepartmentWeight GetDepartmentWeightByProduct(long productId);

        void Delete(DepartmentWeight departmentWeight);

        void Save(DepartmentWeight departmentWeight);
    }
}
