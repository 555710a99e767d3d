namespace AxisBusinessService.Interfaces.PaywareServices
{
    /// <summary>
    /// Pushes recurring-billing customers and contracts to the payment gateway.
    /// </summary>
    public interface IPaywareBusinessService
    {
    }
}
