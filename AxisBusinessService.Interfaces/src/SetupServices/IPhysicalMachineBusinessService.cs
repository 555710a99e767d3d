using System.Collections.Generic;
using System.Collections.ObjectModel;
using AxisBusinessService.Model.Setup;

namespace AxisBusinessService.Interfaces.SetupServices
{
    /// <summary>
    /// The machines of the store and their logical names.
    /// </summary>
    public interface IPhysicalMachineBusinessService
    {
        PhysicalMachineModel GetPhysicalMachine(int id);

        IEnumerable<PhysicalMachineModel> GetPhysicalMachines(PhysicalMachineRequestModel request);

        void AddUpdatePhysicalMachine(PhysicalMachineModel model);

        void RemovePhysicalMachine(PhysicalMachineModel model);

        /// <summary>
        /// Method which retrieves all Physical Machine Mapping records in the database
        /// </summary>
        ObservableCollection<PhysicalMachineModel> GetPhysicalMachineMappings();

        /// <summary>
        /// Method which deletes the specified Physical Machine Mapping record in the Mapping table.
        /// </summary>
        bool DeletePhysicalMachineMapping(int physicalMachineMappingId);
    }
}
