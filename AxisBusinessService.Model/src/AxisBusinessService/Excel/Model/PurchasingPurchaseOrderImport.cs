/*
 * Holds one purchase-order line as a UPC and a quantity, both raw text in Display Order 0 and 1.
 */
using System.ComponentModel.DataAnnotations;

namespace AxisBusinessService.Excel.Model
{
    public class PurchasingPurchaseOrderImport
    {
        [Display(Order = 0)]
        public string UPC { get; set; }
        [Display(Order = 1)]
        public string Quantity { get; set; }
    }
}
