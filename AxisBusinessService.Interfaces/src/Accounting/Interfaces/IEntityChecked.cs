namespace AxisBusinessService.Accounting.Interfaces
{
    /// <summary>
    /// A row the user can tick for posting.
    /// </summary>
    public interface IEntityChecked
    {
        bool EntityChecked { get; set; }
    }
}
