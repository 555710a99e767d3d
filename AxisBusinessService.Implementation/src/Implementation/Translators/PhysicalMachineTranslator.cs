/*
 * Maps physical machine mapping rows to and from their model. A mapping ties a logical machine
 * name and an environment machine name to POS, EMV, MAC and payment terminal settings. ToNewEntity
 * starts from a blank mapping and fills it through UpdateEntity.
 */
using TALLARIO.DataLayer;
using AxisBusinessService.Model.Setup;

namespace AxisBusinessService.Implementation.Translators
{
    public static class PhysicalMachineTranslator
    {
        public static PhysicalMachineMapping ToNewEntity(this PhysicalMachineModel model)
        {
            if (model == null)
                return null;

            var pmm = new PhysicalMachineMapping();
            return pmm.UpdateEntity(model);
        }

        public static PhysicalMachineModel ToModel(this PhysicalMachineMapping entity)
        {
            if (entity == null)
                return null;

            return new PhysicalMachineModel
            {
                IsEmv = entity.IsEMV,
                IsPos = entity.IsPos,
                MacLabel = entity.MacLabel,
                MacKey = entity.MacKey,
                LogicalMachineName = entity.LogicalMachineName,
                SystemEnvironmentMachineName = entity.SystemEnvironmentMachineName,
                PaymentTerminalType = entity.PaymentTerminalType,
                PaymentTerminalId = entity.PaymentTerminalID,
                PhysicalMachineMappingId = entity.PhysicalMachineMappingID
            };
        }

        /// <summary>
        /// PhysicalMachineMappingID is not copied, so it stays as the entity has it; for a new
        /// mapping that is the default. No common-field helper is called here, so only the eight
        /// copied values change.
        /// </summary>
        public static PhysicalMachineMapping UpdateEntity(this PhysicalMachineMapping entity, PhysicalMachineModel model)
        {
            // A null model returns the entity untouched.
            if (model == null)
                return entity;

            entity.IsEMV = model.IsEmv;
            entity.PaymentTerminalType = model.PaymentTerminalType;
            entity.PaymentTerminalID = model.PaymentTerminalId;
            entity.IsPos = model.IsPos;
            entity.LogicalMachineName = model.LogicalMachineName;
            entity.SystemEnvironmentMachineName = model.SystemEnvironmentMachineName;
            entity.MacLabel = model.MacLabel;
            entity.MacKey = model.MacKey;
            return entity;
        }
    }
}
