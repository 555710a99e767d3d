using AxisBusinessService.Model.PurchaseOrderModel;

namespace AxisBusinessService.Interfaces.PurchaseOrderServices.Acknowledgement
{
    /// <summary>
    /// Removes an acknowledgement file from the vendor's site once it is processed.
    /// </summary>
    public interface IFTPAcknowledgementCleanUp
    {
        void DeleteAcknowledgementFile(FTPElectornicAcknowledgementHolder acknowledgement);
    }
}
