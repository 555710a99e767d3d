/*
 * Read-only view of one transaction line. It exposes an identifier, descriptions, a UPC, the
 * regular and charged prices, a quantity, an extension amount, and manufacturer, department and
 * item text.
 */
namespace TALLARIO.DataLayer.Interfaces
{
    public interface ITransactionDetailInformation
    {
        long TransDetInfoID { get; }
        string TransDetInfoDescription { get; }
        string TransDetInfoProductUPC { get; }
        string TransDetInfoShortDescription { get; }
        decimal TransDetInfoRegularPrice { get; }
        decimal TransDetInfoPriceCharged { get; }
        int TransDetInfoQuantity { get; }
        decimal TransDetInfoExtension { get; }
        string TransDetInfoManufacturer { get; }
        string TransDetInfoDepartment { get; }
        string TransDetInfoItem { get; }
    }
}
