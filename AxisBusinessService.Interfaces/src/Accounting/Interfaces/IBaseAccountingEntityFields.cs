namespace AxisBusinessService.Accounting.Interfaces
{
    /// <summary>
    /// The fields every entity of the accounting package has: its id there, its name and whether it is active.
    /// </summary>
    public interface IBaseAccountingEntityFields
    {
        string Id { get; set; }

        string Name { get; set; }

        bool Active { get; set; }
    }
}
