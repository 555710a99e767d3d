/*
 * One imported purchase order row: a UPC and its quantity.
 */
namespace AxisBusinessService.Model.PurchaseOrderModel
{
    public class PurchasingPOImportModel
    {        
        public string UPC { get; set; }

        public int Quantity { get; set; }
    }
}
