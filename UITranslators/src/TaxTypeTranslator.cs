/*
 * Copies a tax type's id and taxing authority name into the UI model, where the id is named
 * TaxingTypeID; null maps to null.
 */
using AxisBusinessService.Model.Product;
using UIModels;

namespace UITranslators
{
    public static class TaxTypeTranslator
    {
        public static TaxTypeUIModel ToUIModel(this TaxTypeModel model)
        {
            if (model == null) return null;
            return new TaxTypeUIModel{ TaxingTypeID = model.TaxTypeID, TaxingAuthorityName = model.TaxingAuthorityName };
        }
    }
}
