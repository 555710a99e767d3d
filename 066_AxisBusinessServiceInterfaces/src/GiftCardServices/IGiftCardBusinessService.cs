namespace AxisBusinessService.Interfaces.GiftCardServices
{
    /// <summary>
    /// The store's gift cards.
    /// </summary>
    public interface IGiftCardBusinessService
    {
    }
}
