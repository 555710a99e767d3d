namespace AxisBusinessService.Interfaces.SetupServices
{
    /// <summary>
    /// The machines of the store and their logical names.
    /// </summary>
    public interface IPhysicalMachineBusinessService
    {
    }
}
