/*
 * Describes a product lookup. The identifier and search mode are fixed by a constructor, while the
 * active filter, vendor and reserved product id stay settable.
 */
namespace AxisBusinessService.Model.Requests
{
    public class ProductSearchRequest
    {
        public ProductSearchOptions SearchBy { get; private set; }
        public string Identifier { get; private set; }
        public bool ExcludeActive { get; set; }
        public int VendorId { get; set; }
	    public int? ReservedProductId { get; set; }

        /// <summary>
        /// Without a search mode the identifier is taken as a UPC.
        /// </summary>
        public ProductSearchRequest(string identifier, ProductSearchOptions searchBy = ProductSearchOptions.SearchByUpc)
        {
            Identifier = identifier;
            SearchBy = searchBy;
        }

        /// <summary>
        /// Chains to the two-argument constructor and then adds the vendor; with the other
        /// constructor VendorId stays 0.
        /// </summary>
        public ProductSearchRequest(string identifier, ProductSearchOptions searchBy, int vendorId) : this(identifier, searchBy)
        {
            VendorId = vendorId;
        }
    }
}
