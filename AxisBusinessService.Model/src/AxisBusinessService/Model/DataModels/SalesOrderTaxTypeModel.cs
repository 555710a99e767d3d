/*
 * Links one tax type id to a sales order by its id.
 */
namespace AxisBusinessService.Model.DataModels
{
    public class SalesOrderTaxTypeModel : BaseModel
    {
        public long SalesOrderID { get; set; }
        public int TaxTypeId { get; set; }
    }
}
