namespace AxisBusinessService.Interfaces.CountryServices
{
    /// <summary>
    /// The countries a customer's address can be in.
    /// </summary>
    public interface ICountryBusinessService
    {
    }
}
