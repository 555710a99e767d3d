namespace AxisBusinessService.Model.DataModels
{
    /// <summary>
    /// How many units of the unit UPC one case UPC holds; UnitDescription is the unit product's
    /// description.
    /// </summary>
    public class CaseQuantityModel : BaseModel
    {
        public string UnitUpc { get; set; }
        public string CaseUpc { get; set; }
        public int UnitQuantity { get; set; }
        public string UnitDescription { get; set; }
    }
}
