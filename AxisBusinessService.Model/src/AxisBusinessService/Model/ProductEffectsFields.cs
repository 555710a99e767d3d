/*
 * Groups three values as public fields, not properties, so reflection that looks only at
 * properties does not see them.
 */
namespace AxisBusinessService.Model
{
    public class ProductEffectsFields
    {
        public decimal ValueOnHand;
        public int QtyOnOrder;
        public int PhysicalQoH;
    }
}
