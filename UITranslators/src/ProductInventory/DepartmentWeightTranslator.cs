/*
 * Maps department weight rows between the data-layer entity and the UI model in both directions.
 * Each direction copies the ids, the department, the eight period values and the safety stock. The
 * UI model also has an IsDirty flag that has no counterpart on the entity: only the inbound
 * direction sets it, and the outbound direction ignores it.
 */
using TALLARIO.DataLayer;
using UIModels.ProductInventory;

namespace UITranslators.ProductInventory
{
    public static class DepartmentWeightTranslator
    {
        public static DepartmentWeightUiModel ToUiModel(this DepartmentWeight model)
        {
           if (model == null) return null;
           // IsDirty is set to false, so a row freshly translated from the entity reads as
           // unchanged.
           return new DepartmentWeightUiModel
           {
               DepartmentWeightId = model.DepartmentWeightID,
               CompanyId =  model.CompanyID,
               StoreId = model.StoreID,
               Department =  model.Department,
               Period0 = model.Period0,
               Period1 = model.Period1,
               Period2 = model.Period2,
               Period3 = model.Period3,
               Period4 = model.Period4,
               Period5 = model.Period5,
               Period6 = model.Period6,
               Period7 = model.Period7,
               SafetyStock = model.SafetyStock,
               IsDirty = false
           };
            
        }

        public static DepartmentWeight ToBusinessModel(this DepartmentWeightUiModel uiModel)
        {
            if (uiModel == null) return null;
            // IsDirty is not copied back; only the stored fields go to the entity.
            return new DepartmentWeight
            {
                DepartmentWeightID = uiModel.DepartmentWeightId,
                CompanyID = uiModel.CompanyId,
                StoreID = uiModel.StoreId,
                Department =  uiModel.Department,
                Period0 = uiModel.Period0,
                Period1 = uiModel.Period1,
                Period2 = uiModel.Period2,
                Period3 = uiModel.Period3,
                Period4 = uiModel.Period4,
                Period5 = uiModel.Period5,
                Period6 = uiModel.Period6,
                Period7 = uiModel.Period7,
                SafetyStock = uiModel.SafetyStock
            };
            
        }
    }
}
