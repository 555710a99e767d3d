/*
 * Links one product to one vendor with the vendor's part number, package quantity and units,
 * quoted cost and a priority value.
 */
namespace AxisBusinessService.Model.DataModels
{
    /// <summary>
    /// The product vendor model class.
    /// </summary>
    public class ProductVendorModel : BaseModel
    {
        public long ProductId { get; set; }

        public long VendorId { get; set; }

        public string VendorPartNumber { get; set; }

        public int PackageQuantity { get; set; }

        public int PackageUnits { get; set; }

        /// <summary>
        /// Nullable, so a missing quote is distinct from a zero cost.
        /// </summary>
        public decimal? QuotedCost { get; set; }

        public int VendorPriority { get; set; }
    }
}
