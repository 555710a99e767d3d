namespace AxisBusinessService.Interfaces.PaywareServices
{
    /// <summary>
    /// Records card authorizations, their redemption and voids.
    /// </summary>
    public interface ICreditCardProcessingBusinessService
    {
    }
}
