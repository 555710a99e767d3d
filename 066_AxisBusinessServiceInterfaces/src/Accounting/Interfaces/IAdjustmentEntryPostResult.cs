namespace AxisBusinessService.Accounting.Interfaces
{
    /// <summary>
    /// The outcome of posting one adjustment.
    /// </summary>
    public interface IAdjustmentEntryPostResult
    {
    }
}
