/*
 * Adds a file name to the acknowledgement data and response it inherits.
 */
namespace AxisBusinessService.Model.PurchaseOrderModel
{
    public class FTPElectornicAcknowledgementHolder : ElectronicAcknowledgementHolder
    {
        public string FileName { get; set; }
    }
}
