namespace AxisBusinessService.Accounting.Interfaces
{
    /// <summary>
    /// Posts adjustments to the accounting package.
    /// </summary>
    public interface IAdjustmentPostService
    {
    }
}
