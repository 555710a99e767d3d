using Axis.Shared.Common.Helpers;
using Axis.Shared.Interfaces;
using AxisBusinessService.Model.DataModels;
using AxisBusinessService.Model.Product;
using AxisCommonModel;
using UIModels;

namespace UITranslators
{
    /// <summary>
    /// This class contains helper methods to convert business firearm product models to UI models and vice versa.
    /// </summary>
    public static class FirearmProductTranslator
    {
        /// <summary>
        /// Converts <see cref="FirearmProductModel"/> to <see cref="FirearmProductUIModel"/>.
        /// </summary>
        /// <param name="model">The <see cref="FirearmProductModel"/>.</param>
        /// <returns>The <see cref="FirearmProductUIModel"/>.</returns>
        public static FirearmProductUIModel ToUIModel(
            this FirearmProductModel model)
        {
            // A null firearm product yields a null UI model.
            if (model == null)
            {
                return null;
            }

            // All five fields map one to one in both directions, so a round trip keeps them
            // unchanged.
            return new FirearmProductUIModel
            {
                Id = model.Id,
                Upc = model.Upc,
                Description = model.Description,
                Active = model.Active,
                IsUserDefinedUPCActive = model.IsUserDefinedUPCActive
            };
        }

        /// <summary>
        /// Converts <see cref="FirearmProductUIModel"/> to <see cref="FirearmProductModel"/>.
        /// </summary>
        /// <param name="firearm">The <see cref="FirearmProductUIModel"/>.</param>
        /// <returns>The <see cref="FirearmProductModel"/>.</returns>
        public static FirearmProductModel ToBusinessModel(this FirearmProductUIModel firearm)
        {
            // A null UI model yields a null business model.
            if (firearm == null)
            {
                return null;
            }

            return new FirearmProductModel
            {
                Id = firearm.Id,
                Upc = firearm.Upc,
                Description = firearm.Description,
                Active = firearm.Active,
                IsUserDefinedUPCActive = firearm.IsUserDefinedUPCActive
            };
        }
    }
}
