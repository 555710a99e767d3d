namespace UIModels.Reports
{
    /// <summary>
    /// Row of the in-store manufacturer report: the manufacturer sales report's columns, with the
    /// quantity and value on hand taken from the store's current stock.
    /// </summary>
    public class ManufacturerInStoreSalesReportModel : ManufacturerSalesReportModel
    {
    }
}
