namespace AxisBusinessService.Interfaces.CustomerNote
{
    /// <summary>
    /// The notes kept on customers.
    /// </summary>
    public interface ICustomerNoteBusinessService
    {
    }
}
