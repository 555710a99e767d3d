/*
 * Reads and writes department weight records through IDepartmentWeightService, turning one into a
 * DepartmentWeightModel for a product and upserting or deleting batches by department name. The
 * batch methods look each department up with GetDepartmentWeightByDepartmentName inside an open
 * ServiceDataAccessHandle scope, queue the data-service calls, and call SaveChanges once after the
 * loop, so a whole batch is persisted in a single save.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using TALLARIO.DataLayer;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.ProductInventoryServices;
using AxisBusinessService.Model.DataModels;
using AxisDataService.Interfaces.ProductInventoryServices;

namespace AxisBusinessService.Implementation.ProductInventoryServices
{
    [Export(typeof(IDepartmentWeightBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class DepartmentWeightBusinessService : BusinessServiceBase, IDepartmentWeightBusinessService
    {
        public ICollection<DepartmentWeight> GetAllDepartmentWeights()
        {
            return ResolveDataService<IDepartmentWeightService>().GetAllDepartmentWeights();
        }

        public DepartmentWeight GetDepartmentWeightByDepartmentName(string name)
        {
            return ResolveDataService<IDepartmentWeightService>().GetDepartmentWeightByDepartmentName(name);
        }

        public DepartmentWeightModel GetDepartmentWeightByProduct(long productId)
        {
            using (ServiceDataAccessHandle)
            {
                // A product with no weight record gets an empty DepartmentWeight, so the caller
                // receives a model with default name, safety stock and weights rather than null.
                var entity = ResolveDataService<IDepartmentWeightService>().GetDepartmentWeightByProduct(productId) ?? new DepartmentWeight();
                var model = new DepartmentWeightModel() { DepartmentName = entity.Department, SafetyStock = entity.SafetyStock };

                // Copies the entity's indexed values 0 through 7 into WeightsByWeek, one per week,
                // so both the entity indexer and the model's array must cover at least eight
                // slots.
                for (var i = 0; i < 8; i++)
                {
                    model.WeightsByWeek[i] = entity[i];
                }

                return model;
            }
        }

        public void DeleteDepartmentWeights(List<string> departmentList)
        {
            using (ServiceDataAccessHandle)
            {
                foreach (var department in departmentList)
                {
                    var entity = GetDepartmentWeightByDepartmentName(department);
                    DataServiceUnitOfWork.ResolveDataService<IDepartmentWeightService>().Delete(entity);
                }

                SaveChanges();
            }
        }

        public void SaveDepartmentWeights(List<DepartmentWeight> departmentWeights)
        {
            using (ServiceDataAccessHandle)
            {
                foreach (var departmentWeight in departmentWeights)
                {
                    // Upsert keyed by department name: an existing row is updated in place from
                    // the incoming object, otherwise the incoming object itself is saved as a new
                    // row.
                    var entity = GetDepartmentWeightByDepartmentName(departmentWeight.Department);
                    if (entity != null)
                    {
                        entity.UpdateFromModel(departmentWeight);
                        DataServiceUnitOfWork.ResolveDataService<IDepartmentWeightService>().Save(entity);
                    }
                    else
                    {
                        DataServiceUnitOfWork.ResolveDataService<IDepartmentWeightService>().Save(departmentWeight);
                    }
                }

                SaveChanges();
            }
        }
    }
}
