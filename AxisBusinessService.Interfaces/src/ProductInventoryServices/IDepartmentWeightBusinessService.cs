/*
 * Declares reading, deleting and saving department weight rows. Rows can be found all at once, by
 * department name or through a product, and only the product lookup returns a model instead of the
 * entity.
 */
using System.Collections.Generic;
using AxisBaseBusinessService.Interfaces;
using AxisBusinessService.Model.DataModels;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Interfaces.ProductInventoryServices
{
    /// <summary>
    /// The weekly sales weights and safety stock of each department.
    /// </summary>
    public interface IDepartmentWeightBusinessService : IBusinessService
    {
        ICollection<DepartmentWeight> GetAllDepartmentWeights();

        DepartmentWeight GetDepartmentWeightByDepartmentName(string name);

        DepartmentWeightModel GetDepartmentWeightByProduct(long productId);

        void DeleteDepartmentWeights(List<string> departmentList);

        void SaveDepartmentWeights(List<DepartmentWeight> departmentWeights);
    }
}
