/*
 * Converts standard terms both ways between the data model and the UI model, pairing id with id
 * and name with name. Neither direction checks its input for null, and the reverse direction casts
 * the id to int.
 */
using AxisBusinessService.Model.DataModels;
using UIModels;

namespace UITranslators
{
    public static class StandardTermTranslator
    {
        public static StandardTermModel ToStandardTermModel(this StandardTerm term)
        {
            return new StandardTermModel() {Id = term.StandardTermId, Name = term.StandardTermName};
        }

        public static StandardTerm ToUIModel(this StandardTermModel model)
        {
            return new StandardTerm() {StandardTermId = (int) model.Id, StandardTermName = model.Name};
        }
    }
}
