/*
 * Carries one named decimal metric value with its date held as a string.
 */
namespace UIModels.InventoryManagement
{
    public class MetricPivotDataUIModel
    {
        #region Public Properties
        public string MetricName { get; set; }
        public decimal MetricValue { get; set; }
        public string Date { get; set; }
        #endregion
    }
}
