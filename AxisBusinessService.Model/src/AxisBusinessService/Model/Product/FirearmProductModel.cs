/*
 * Carries a product's identity, UPC, description and three flags: active, user-defined UPC active,
 * and firearm.
 */
namespace AxisBusinessService.Model.Product
{
    public class FirearmProductModel
    {
        public long Id { get; set; }

        public string Upc { get; set; }

        public string Description { get; set; }

        public bool Active { get; set; }

        public bool IsUserDefinedUPCActive { get; set; }

        public bool IsFirearm { get; set; }
    }
}
