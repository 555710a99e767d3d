namespace AxisBusinessService.Interfaces.PrintLabelServices
{
    /// <summary>
    /// Price and cost updates made while printing labels.
    /// </summary>
    public interface IPrintLabelBusinessService
    {
    }
}
