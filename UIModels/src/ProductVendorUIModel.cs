/*
 * Holds one product-vendor link: the vendor's part number, package quantity and units, an optional
 * quoted cost and a priority.
 */
namespace UIModels
{
	public class ProductVendorUIModel : BaseUIModel<long>
	{
		public long ProductId { get; set; }

		public long VendorId { get; set; }

		public string VendorPartNumber { get; set; }

		public int PackageQuantity { get; set; }

		public int PackageUnits { get; set; }

		public decimal? QuotedCost { get; set; }

		public int VendorPriority { get; set; }
	}
}
