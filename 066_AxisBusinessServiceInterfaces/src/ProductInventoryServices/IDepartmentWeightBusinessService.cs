using System.Collections.Generic;
using AxisBaseBusinessService.Interfaces;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Interfaces.ProductInventoryServices
{
    /// <summary>
    /// The weekly sales weights and safety stock of each department.
    /// </summary>
    public interface IDepartmentWeightBusinessService : IBusinessService
    {
        ICollection<DepartmentWeight> GetAllDepartmentWeights();
    }
}
