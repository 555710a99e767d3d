namespace AxisReports.Interfaces
{
    /// <summary>
    /// Marks a value passed to a report or its data provider; the provider picks a parameter out
    /// of the array by its runtime type.
    /// </summary>
    public interface IAxisReportParameter
    {
    }
}
