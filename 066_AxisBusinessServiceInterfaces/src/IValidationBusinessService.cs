namespace AxisBusinessService.Interfaces
{
    /// <summary>
    /// Checks that values the user enters are not already taken.
    /// </summary>
    public interface IValidationBusinessService
    {
    }
}
