/*
 * Copies a special order report line's UPC, description and cost into its UI model, returning null
 * for a null line. The special order report translator calls this for each detail line.
 */
using AxisBusinessService.Model.DataModels;
using UIModels.Reports;

namespace UITranslators.Reports
{
    public static class SpecialOrderDetailReportTranslator
    {
        public static SpecialOrderDetailReportUIModel ToUiModel(this SpecialOrderDetailReportModel model)
        {
            if (model == null) return null;
            return new SpecialOrderDetailReportUIModel
            {
                UPC = model.UPC,
                Description = model.Description,
                Cost = model.Cost
            };
        } 
    }
}
