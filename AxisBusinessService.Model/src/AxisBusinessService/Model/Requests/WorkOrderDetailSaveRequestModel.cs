/*
 * Carries the shipped quantity and sale price for saving a work order line, with a tax
 * recalculation flag.
 */
using AxisBusinessService.Model.DataModels;

namespace AxisBusinessService.Model.Requests
{
    public class WorkOrderDetailSaveRequestModel : BaseModel
    {
        public int QtyShipped { get; set; }
        public decimal SalePrice { get; set; }
        public bool RecalculateTax { get; set; }
    }
}
