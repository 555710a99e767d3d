/*
 * Reads and writes per-store department weight rows, scoped to a company and store. Lookup by
 * product first resolves the product's department name, then finds that department's weight row,
 * and falls back to the row named "Department Default" when there is none. Saving stamps the audit
 * fields, then chooses between update and add by id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel.Composition;
using AxisBaseDataService.Implementation;
using TALLARIO.DataLayer;
using FenveNor.Services.Core.Configuration;
using AxisDataService.Interfaces.ProductInventoryServices;

namespace AxisDataService.Implementation.ProductInventoryServices
{
    using Product = TALLARIO.DataLayer.Product;
    [Export(typeof(IDepartmentWeightService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class DepartmentWeightService :
        DataServiceBase,
        IDepartmentWeightService
    {
        /// <summary>
        /// Supplies the company and store ids that scope the list query and the by-product lookup.
        /// </summary>
        private readonly ICompanyStoreSettings _companyStoreSettings;
        /// <summary>
        /// Supplies the employee id written into UpdateUserID on save.
        /// </summary>
        private readonly IEmployeeSettings _employeeSettings;

        [ImportingConstructor]
        public DepartmentWeightService(ICompanyStoreSettings companyStoreSettings,
                                       IEmployeeSettings employeeSettings)
        {
            _companyStoreSettings = companyStoreSettings;
            _employeeSettings = employeeSettings;
        }

        public ICollection<DepartmentWeight> GetAllDepartmentWeights()
        {
            return DataAccessService.All<DepartmentWeight>().Where(x => x.StoreID == 
                                         _companyStoreSettings.StoreId &&  x.CompanyID == _companyStoreSettings.CompanyId).ToList();
        }

        /// <summary>
        /// Scopes by the base class's StoreId and CompanyId rather than the injected settings. It
        /// loads every match and returns the first, or null when none match.
        /// </summary>
        public DepartmentWeight GetDepartmentWeightByDepartmentName(string name)
        {
            return DataAccessService.All<DepartmentWeight>().Where(p => p.StoreID == StoreId && p.CompanyID == CompanyId &&
                                                                        p.Department == name).ToList().FirstOrDefault();
        }

        public DepartmentWeight GetDepartmentWeightByProduct(long productId)
        {
            // If no product has this id, departmentName stays null.
            string departmentName = DataAccessService.NoTracking<Product>()
                .Where(x => x.ProductID == productId)
                .Select(product => product.DepartmentAttribute.Name)
                .FirstOrDefault();

            var departmentWeight = DataAccessService.NoTracking<DepartmentWeight>()
                .FirstOrDefault(x => x.Department == departmentName && x.CompanyID == _companyStoreSettings.CompanyId
                                     && x.StoreID == _companyStoreSettings.StoreId);

            // When neither a department row nor a default row exists for this company and store,
            // the method returns null.
            if (departmentWeight == null)
                departmentWeight = DataAccessService.NoTracking<DepartmentWeight>()
                    .FirstOrDefault(x => x.Department == "Department Default" && x.CompanyID == _companyStoreSettings.CompanyId
                                      && x.StoreID == _companyStoreSettings.StoreId);

            return departmentWeight;
        }

        public void Delete(DepartmentWeight departmentWeight)
        {
            DataAccessService.Delete(departmentWeight);
        }

        public void Save(DepartmentWeight departmentWeight)
        {
            // Audit fields are set on every save, new or existing, using local time and this
            // machine's name.
            departmentWeight.UpdateDateTime = DateTime.Now;
            departmentWeight.UpdateUserID = _employeeSettings.EmployeeId;
            departmentWeight.UpdateMachineName = Environment.MachineName;

            // A positive id marks an existing row to update; zero or less marks a new row to add.
            if (departmentWeight.DepartmentWeightID > 0)
            {
                DataAccessService.Update(departmentWeight);
            }
            else
            {
                DataAccessService.Add(departmentWeight);
            }
        }
    }
}
