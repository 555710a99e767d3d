/*
 * Copies only a special order detail's id and customer name into its UI model; a null detail maps
 * to null.
 */
using AxisBusinessService.Model.DataModels;
using UIModels;


namespace UITranslators
{
    public static class SpecialOrderDetailTranslator
    {
        public static SpecialOrderDetailUIModel ToUIModel(this SpecialOrderDetailModel model)
        {
            if (model == null) return null;
            return new SpecialOrderDetailUIModel() {Id = model.Id, CustomerName = model.CustomerName};
        }
    }
}
