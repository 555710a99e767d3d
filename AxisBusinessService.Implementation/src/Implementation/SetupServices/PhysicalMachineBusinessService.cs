using TALLARIO.DataLayer;
using TALLARIO.DataLayer.Helpers;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Implementation.Translators;
using AxisBusinessService.Interfaces.SetupServices;
using AxisBusinessService.Model.Setup;
using AxisDataService.Interfaces.SetupServices;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq;

namespace AxisBusinessService.Implementation.SetupServices
{
    /// <summary>
    /// Maintains workstation mappings; removal is a soft delete by clearing Active.
    /// </summary>
    [Export (typeof (IPhysicalMachineBusinessService))]
    [PartCreationPolicy (CreationPolicy.NonShared)]
    public class PhysicalMachineBusinessService : BusinessServiceBase, IPhysicalMachineBusinessService
    {
        private readonly IPhysicalMachineDataService _dataService;

        public PhysicalMachineBusinessService ( )
        {
            // The parameterless constructor resolves the data service through the base class; the
            // other constructor takes it injected.
            _dataService = ResolveDataService<IPhysicalMachineDataService>();
        }

        public PhysicalMachineBusinessService ( IPhysicalMachineDataService dataService )
        {
            _dataService = dataService;
        }

        public PhysicalMachineModel GetPhysicalMachine ( int id )
        {
            return PhysicalMachineTranslator.ToModel ( _dataService.Get ( id ) );
        }

        public IEnumerable<PhysicalMachineModel> GetPhysicalMachines ( PhysicalMachineRequestModel request )
        {
            // Deferred projection: translation happens only when the caller enumerates, so the
            // data service must still be usable then.
            return _dataService.GetMany ( request )
                .Select ( x => 
                {                    
                    return PhysicalMachineTranslator.ToModel ( x );
                } );
        }

        public void AddUpdatePhysicalMachine ( PhysicalMachineModel model )
        {
            // A null model is ignored rather than raising an error.
            if ( model == null )
            {
                return;
            }

            // attempt to find the model
            PhysicalMachineMapping entity = _dataService.Get ( model.PhysicalMachineMappingId );
            // No record with this id means insert; new mappings always start active with creation
            // fields set.
            if ( entity == null )
            {
                // we don't have this record; add one
                entity = PhysicalMachineTranslator.ToNewEntity ( model );
                entity.Active = true;
                entity.SetCommonFields();
                _dataService.Create ( entity );
            }
            else
            {
                // update it
                PhysicalMachineTranslator.UpdateEntity ( entity, model );
                entity.UpdateCommonFields();
            }

            // save changes
            _dataService.Commit();
        }

        /// <summary>
        /// Unlike the add method, a null model here throws when its id is read.
        /// </summary>
        public void RemovePhysicalMachine(PhysicalMachineModel model)
        {
            PhysicalMachineMapping entity = _dataService.Get(model.PhysicalMachineMappingId);
            if (entity == null)
            {
                // we don't have this record; nothing to delete
                return;
            }

            // update it
            entity.UpdateCommonFields();
            // Soft delete: the row stays and is only marked inactive.
            entity.Active = false;

            // save changes
            _dataService.Commit();
        }

        /// <summary>
        /// Method which retrieves all Physical Machine Mapping records in the database
        /// </summary>
        /// <returns>Collection of Mapping</returns>
        public ObservableCollection<PhysicalMachineModel> GetPhysicalMachineMappings ( )
        {
            return _dataService.GetPhysicalMachineMappings();
        }

        /// <summary>
        /// Method which deletes the specified Physical Machine Mapping record in the Mapping table.
        /// </summary>
        /// <param name="physicalMachineMappingId">key indentifying which record to delete</param>
        /// <returns>True if the operation succeeds, false otherwise</returns>
        public bool DeletePhysicalMachineMapping ( int physicalMachineMappingId )
        {
           // Unlike RemovePhysicalMachine, this goes to the data service's delete for the mapping.
           return _dataService.DeletePhysicalMachineMapping ( physicalMachineMappingId );
        }
    }
}
