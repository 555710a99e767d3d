/*
 * Reads, adds and deactivates physical machine mappings for the configured company and store. Get,
 * GetMany, Create and Commit go through the injected data access service, so an added entity is
 * stored only once Commit calls SaveChanges. The Axis8 methods instead open their own short-lived
 * entities context and finish their work before disposing it.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data.Entity;
using System.Linq;
using TALLARIO.DataLayer;
using TALLARIO.DataLayer.Helpers;
using AxisBaseDataService.Implementation;
using AxisBusinessService.Model.Setup;
using AxisDataService.Interfaces.SetupServices;
using FenveNor.Services.Core.Configuration;
using AxisBaseDataService.Interfaces;
using System.Collections.ObjectModel;

namespace AxisDataService.Implementation.SetupServices
{
    [Export(typeof(IPhysicalMachineDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class PhysicalMachineDataService : DataServiceBase, IPhysicalMachineDataService
    {
        /// <summary>
        /// Supplies the company and store ids that scope both listing methods.
        /// </summary>
        private readonly ICompanyStoreSettings _companyStoreSettings;
        private readonly IDataAccessService _dataAccessService;

        [ImportingConstructor]
        public PhysicalMachineDataService(ICompanyStoreSettings companyStoreSettings,
            IDataAccessService dataAccessService)
        {
            _dataAccessService = dataAccessService;
            _companyStoreSettings = companyStoreSettings;
        }

        public PhysicalMachineMapping Get(int id)
        {
            return _dataAccessService.GetById<PhysicalMachineMapping>(id);
        }

        /// <summary>
        /// Returns only the configured company and store's mappings, and drops inactive ones when
        /// IsOnlyActive is set. ToList runs the query at once. A null request throws.
        /// </summary>
        public IEnumerable<PhysicalMachineMapping> GetMany(PhysicalMachineRequestModel request)
        {
            var queryable = _dataAccessService.All<PhysicalMachineMapping>()
                .Where(
                    pmm =>
                        pmm.CompanyID == _companyStoreSettings.CompanyId &&
                        pmm.StoreID == _companyStoreSettings.StoreId);

            if (request.IsOnlyActive)
            {
                queryable = queryable.Where(q => q.Active).AsQueryable();
            }

            return queryable.ToList();
        }

        /// <summary>
        /// Only stages the entity. Because the part is NonShared, Commit must be called on this
        /// same injected instance to persist it.
        /// </summary>
        public void Create(PhysicalMachineMapping entity)
        {
            _dataAccessService.Add(entity);
        }

        public void Commit()
        {
            _dataAccessService.SaveChanges();
        }

        #region Axis8

        public ObservableCollection<PhysicalMachineModel> GetPhysicalMachineMappings()
        { 
            // ToList materialises the list inside the using block, because enumerating a deferred
            // query after the context is disposed would fail.
            using(var entities = new TALLARIOEntities())
            {
                // Only active rows are projected. The projection is translated into the query, so
                // no entities are tracked.
                return new ObservableCollection<PhysicalMachineModel>(
                    entities.PhysicalMachineMappings.Where(
                        pmm =>
                            pmm.CompanyID == _companyStoreSettings.CompanyId &&
                            pmm.StoreID == _companyStoreSettings.StoreId && pmm.Active).Select(
                                pmm => new PhysicalMachineModel
                                {
                                    IsEmv = pmm.IsEMV,
                                    IsPos = pmm.IsPos,
                                    MacLabel = pmm.MacLabel,
                                    MacKey = pmm.MacKey,
                                    LogicalMachineName = pmm.LogicalMachineName,
                                    SystemEnvironmentMachineName = pmm.SystemEnvironmentMachineName,
                                    PaymentTerminalType = pmm.PaymentTerminalType,
                                    PaymentTerminalId = pmm.PaymentTerminalID,
                                    PhysicalMachineMappingId = pmm.PhysicalMachineMappingID
                                }).ToList());
            }
        }

        /// <summary>
        /// Soft-deletes by clearing Active rather than removing the row. Returns true when no
        /// mapping has that id, and false after the row is deactivated and saved.
        /// </summary>
        public bool DeletePhysicalMachineMapping(int physicalMachineMappingId)
        {
            using (var entities = new TALLARIOEntities())
            {
                var physicalMachineMapping =
                    entities.PhysicalMachineMappings.FirstOrDefault(
                        pmm =>
                            pmm.PhysicalMachineMappingID == physicalMachineMappingId);

                if (physicalMachineMapping == null)
                {
                    return true;
                }
                physicalMachineMapping.Active = false;
                // Runs after the change and before SaveChanges, so whatever common fields it sets
                // are written in the same save.
                physicalMachineMapping.UpdateCommonFields();
                entities.SaveChanges();
            }

            return false;
        }
        #endregion
    }
}
