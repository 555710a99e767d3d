/*
 * Keeps an acknowledgement data string together with an IAcknowledgementResponse object.
 */
using AldaRio.Interfaces;

namespace AxisBusinessService.Model.PurchaseOrderModel
{
    public class ElectronicAcknowledgementHolder
    {
        public string AcknowledgementData { get; set; }
        public IAcknowledgementResponse AcknowledgementResponse { get; set; }
    }
}
