/*
 * Declares the contract for physical machine to register mappings. It covers reads by id or by
 * request model, creation, a separate Commit member, an observable model list, and deletion by id.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

using AxisBaseDataService.Interfaces;
using AxisBusinessService.Model.Setup;
using TALLARIO.DataLayer;

namespace AxisDataService.Interfaces.SetupServices
{
    /// <summary>
    /// Data service contract of PhysicalMachineDataService: CRUD machine↔register mapping.
    /// </summary>
    public interface IPhysicalMachineDataService : IDataService, IDataServiceInitialize
    {
        PhysicalMachineMapping Get(int id);

        IEnumerable<PhysicalMachineMapping> GetMany(PhysicalMachineRequestModel request);

        void Create(PhysicalMachineMapping entity);

        void Commit();

        /// <summary>
        /// ObservableCollection raises change notifications, so the result can be bound directly to
        /// a UI list.
        /// </summary>
        ObservableCollection<PhysicalMachineModel> GetPhysicalMachineMappings();

        /// <summary>
        /// Reports its outcome as a bool rather than returning nothing, so callers check the
        /// result.
        /// </summary>
        bool DeletePhysicalMachineMapping(int physicalMachineMappingId);
    }
}
