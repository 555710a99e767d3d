namespace AxisBusinessService.Accounting.Interfaces
{
    /// <summary>
    /// The amount of one department on a payable.
    /// </summary>
    public interface IAccountPayableLine
    {
        string Account { get; set; }

        int DepartmentId { get; set; }

        decimal Amount { get; set; }
    }
}
