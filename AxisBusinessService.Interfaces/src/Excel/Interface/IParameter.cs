namespace AxisBusinessService.Excel.Interface
{
    /// <summary>
    /// Marks a value handed to an import's validator (see IExcelValidator.InitializeParameter).
    /// </summary>
    public interface IParameter
    {
    }
}
