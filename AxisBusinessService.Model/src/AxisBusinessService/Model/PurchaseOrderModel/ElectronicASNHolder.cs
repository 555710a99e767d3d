/*
 * Wraps an IASNResponse so it can be passed around as one object.
 */
using AldaRio.Interfaces;

namespace AxisBusinessService.Model.PurchaseOrderModel
{
    public class ElectronicASNHolder
    {
        public IASNResponse ASNResponse { get; set; }
    }
}
