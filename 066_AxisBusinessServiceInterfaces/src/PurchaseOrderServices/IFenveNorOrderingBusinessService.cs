namespace AxisBusinessService.Interfaces.PurchaseOrderServices
{
    /// <summary>
    /// Setup of ordering through the FenveNor vendor's web service.
    /// </summary>
    public interface IFenveNorOrderingBusinessService
    {
    }
}
