using AxisBusinessService.Model.DataModels;
using UIModels;

namespace UITranslators
{
    /// <summary>
    /// This class contains helper methods to convert UI models to business models and vice verse.
    /// </summary>
    public static class CaseQuantityTranslator
    {
        /// <summary>
        /// Converts <see cref="CaseQuantity"/> to <see cref="CaseQuantityModel"/>.
        /// </summary>
        /// <param name="uiModel">The <see cref="CaseQuantity"/>.</param>
        /// <returns>The <see cref="CaseQuantityModel"/>.</returns>
        public static CaseQuantityModel ToBusinessModel(
            this CaseQuantity uiModel)
        {
            // A null case quantity yields a null business model.
            if (uiModel == null)
            {
                return null;
            }

            // Field names differ between the two models (UPC casing and the description name), so
            // both directions must be kept in step.
            return new CaseQuantityModel
            {
                Id = uiModel.Id,
                UnitQuantity = uiModel.UnitQuantity,
                UnitUpc = uiModel.UnitUPC,
                CaseUpc = uiModel.CaseUPC,
                UnitDescription = uiModel.UnitProductDescription,
                Active = uiModel.Active
            };
        }

        /// <summary>
        /// Converts <see cref="AxisBusinessService.Model.DataModels.CaseQuantityModel"/> to <see cref="CaseQuantity"/>.
        /// </summary>
        /// <param name="model">The <see cref="AxisBusinessService.Model.DataModels.CaseQuantityModel"/>.</param>
        /// <returns>The <see cref="CaseQuantity"/>.</returns>
        public static CaseQuantity ToUIModel(
            this CaseQuantityModel model)
        {
            // A null business model yields a null UI model.
            if (model == null)
            {
                return null;
            }

            return new CaseQuantity
            {
                Id = model.Id,
                UnitQuantity = model.UnitQuantity,
                UnitUPC = model.UnitUpc,
                CaseUPC = model.CaseUpc,
                UnitProductDescription = model.UnitDescription,
                Active = model.Active
            };
        }
    }
}
