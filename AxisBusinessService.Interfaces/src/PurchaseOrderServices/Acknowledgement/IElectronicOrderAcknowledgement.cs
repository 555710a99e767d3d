namespace AxisBusinessService.Interfaces.PurchaseOrderServices.Acknowledgement
{
    /// <summary>
    /// Fetches and applies a vendor's order acknowledgements.
    /// </summary>
    public interface IElectronicOrderAcknowledgement
    {
        void ProcessAcknowledgements(int vendorId);
    }
}
