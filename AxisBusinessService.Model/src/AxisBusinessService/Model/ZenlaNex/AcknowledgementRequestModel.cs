/*
 * Acknowledgement request values held as public fields, each starting as an empty string rather
 * than null.
 */
namespace AxisBusinessService.Model.ZenlaNex
{
    public class AcknowledgementRequestModel
    {
        public string FenveNorOrderNumber = "";
        public string AccountId = "";
        public string ShipToId = "";
        public string PurchaseOrderNumber = "";
    }
}
