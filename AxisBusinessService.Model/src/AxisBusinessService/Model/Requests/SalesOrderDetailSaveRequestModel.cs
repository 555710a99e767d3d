/*
 * Carries new quantities and charged price for saving a sales order line, plus a tax recalculation
 * flag.
 */
using AxisBusinessService.Model.DataModels;

namespace AxisBusinessService.Model.Requests
{
    public class SalesOrderDetailSaveRequestModel : BaseModel
    {
        public int QtyOrdered { get; set; }
        public int QtyShipped { get; set; }
        public decimal PriceCharged { get; set; }
        public bool RecalculateTax { get; set; }
    }
}
