namespace AxisBusinessService.Interfaces.PurchaseOrderServices.ASN
{
    /// <summary>
    /// Fetches and applies a vendor's advance shipping notices.
    /// </summary>
    public interface IElectronicOrderASN
    {
        void ProcessASNs(int vendorId);
    }
}
