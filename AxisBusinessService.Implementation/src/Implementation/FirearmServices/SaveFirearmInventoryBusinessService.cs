/*
 * Saves edits to a firearm inventory row or, for a new entry, returns the inventory number found
 * for its log number. SaveFirearmInventory stores the model in a field that UpdateFirearm then
 * reads, so UpdateFirearm must only run after that assignment. The part is non-shared, so each
 * importer gets its own instance.
 */
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.FirearmServices;
using AxisBusinessService.Model.DataModels;
using System;
using System.ComponentModel.Composition;
using TALLARIO.DataLayer;
using TALLARIO.DataLayer.Helpers;
using TALLARIO.DataLayer.Interfaces;
using AxisDataService.Interfaces.FirearmServices;
using VALSAVEX.Common.Infrastructure.Resources;

namespace AxisBusinessService.Implementation.FirearmServices
{
    [Export(typeof(ISaveFirearmInventoryBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class SaveFirearmInventoryBusinessService : BusinessServiceBase, ISaveFirearmInventoryBusinessService
    {
        private FirearmInventoryModel _firearmInventoryModel;
        public long SaveFirearmInventory(FirearmInventoryModel firearmInventory)
        {
            _firearmInventoryModel = firearmInventory;
            using (ServiceDataAccessHandle)
            {
                // An update returns the model's own Id. A new entry writes nothing here and passes
                // the lookup by InvNbr and type to another service; a null InvNbr throws.
                if (firearmInventory.IsUpdate)
                {
                    UpdateFirearm();
                    return firearmInventory.Id;
                }
                else
                {
                    return ResolveBusinessService<IFirearmInventoryBusinessService>(true).GetInventoryNumberByLogNumber(firearmInventory.InvNbr.Value, firearmInventory.TypeOfAction);
                }                
            }
        }

        private void UpdateFirearm()
        {
            var firearmInventoryDataService = ResolveDataService<IFirearmInventoryDataService>();
            bool isModified = false;
            var firearmInventory = DataServiceUnitOfWork.DataAccessService.GetById<FirearmInventory>(_firearmInventoryModel.Id);

            string existingTypeOfAction = firearmInventory.TypeOfAction;
            string newTypeOfAction = _firearmInventoryModel.TypeOfAction;
            // The type changes only when one was already set, so an empty stored type keeps the
            // new type from being applied.
            if (!String.IsNullOrEmpty(existingTypeOfAction))
            {
                if (newTypeOfAction != existingTypeOfAction)
                {
                    var firearmType = firearmInventoryDataService.GetFirearmTypeByTypeName(newTypeOfAction);
                    //reset TypeOfAction                
                    firearmInventory.TypeOfAction = newTypeOfAction;
                    // An unknown type name still replaces TypeOfAction but keeps the old log
                    // number. A known type gets the next log number for its NFA indicator.
                    if (firearmType != null)
                    {
                        firearmInventory.InvNbr = firearmInventoryDataService.GetNextLogNumber(firearmType.NFAind);
                    }
                    isModified = true;
                }
            }

            if (firearmInventory.SerialNumber != _firearmInventoryModel.SerialNumber)
            {
                firearmInventory.SerialNumber = _firearmInventoryModel.SerialNumber;
                isModified = true;
            }

            // Nothing is stamped or saved when neither the type nor the serial number changed.
            if (isModified)
            {
                firearmInventory.UpdateCommonFields();
                SaveChanges();
            }
        }

    }
}
