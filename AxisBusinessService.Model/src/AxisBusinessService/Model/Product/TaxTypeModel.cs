/*
 * Pairs a tax type id with the name of its taxing authority.
 */
namespace AxisBusinessService.Model.Product
{
    public class TaxTypeModel
    {
        public string TaxingAuthorityName { get; set; }

        public int TaxTypeID { get; set; }
    }
}
