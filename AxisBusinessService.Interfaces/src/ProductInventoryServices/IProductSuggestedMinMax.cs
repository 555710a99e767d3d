namespace AxisBusinessService.Interfaces.ProductInventoryServices
{
    /// <summary>
    /// Suggests product minimums and maximums from weighted weekly sales.
    /// </summary>
    public interface IProductSuggestedMinMax
    {
        void UpdateSuggestedMinMaxByDepartment(string departmentName);

        void UpdateSuggestedMinMax();
    }
}
