namespace AxisBusinessService.Interfaces.FirearmServices
{
    /// <summary>
    /// Payment of firearms taken in on consignment.
    /// </summary>
    public interface IInboundConsignmentsBusinessService
    {
    }
}
