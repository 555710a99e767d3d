namespace AxisBusinessService.Interfaces.FirearmServices
{
    /// <summary>
    /// Which firearm regulations apply to the store.
    /// </summary>
    public interface IFirearmRegulationBusinessService
    {
    }
}
