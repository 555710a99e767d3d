/*
 * Holds one receiving line of purchase order number, UPC, quantity and unit cost, all unparsed
 * text in Display Order 0 to 3.
 */
using System.ComponentModel.DataAnnotations;

namespace AxisBusinessService.Excel.Model
{
    public class ReceivingPurchaseOrderImport
    {
        [Display(Order = 0)]
        public string PurchaseOrderNumber { get; set; }
        [Display(Order = 1)]
        public string Upc { get; set; }
        [Display(Order = 2)]
        public string Quantity { get; set; }
        [Display(Order = 3)]
        public string UnitCost { get; set; }
    }
}
