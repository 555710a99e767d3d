/*
 * Translates a special order report into its UI model. It copies the customer, date, payment,
 * balance and total fields, and maps each detail line through the detail report translator.
 */
using System.Linq;
using AxisBusinessService.Model.DataModels;
using UIModels.Reports;

namespace UITranslators.Reports

{
    public static class SpecialOrderReportTranslator
    {
        public static SpecialOrderReportUIModel ToUiModel(this SpecialOrderReportModel model)
        {
            if (model == null) return null;
            // Details becomes a deferred Select query: the lines are translated each time the UI
            // enumerates Details, producing new objects every time. A null Details list throws
            // ArgumentNullException right here.
            return new SpecialOrderReportUIModel
            {
                Balance = model.Balance,
                DaysOld = model.DaysOld,
                Details = model.Details.Select(x => x.ToUiModel()),
                FirstName = model.FirstName,
                LastName = model.LastName,
                Notes = model.Notes,
                Payments = model.Payments,
                SpecialOrderDate = model.SpecialOrderDate,
                SpecialOrderDeliveredDate = model.SpecialOrderDeliveredDate,
                SpecialOrderID = model.SpecialOrderID,
                StoreID = model.StoreID,
                SubTotal = model.SubTotal,
                TaxTotal = model.TaxTotal,
                Total = model.Total
            };
        } 
    }
}
