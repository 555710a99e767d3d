/*
 * Options for a product search: whether only one product may be picked, and which kinds of
 * products to leave out. Every flag defaults to false, so by default nothing is excluded.
 */
namespace AxisBusinessService.Model.Product
{
    public class ProductSearchRequestModel
    {
        public bool IsSingleSelectMode { get; set; }

        public bool ExcludeCases { get; set; }

        public bool ExcludeClasses { get; set; }

        public bool ExcludeFirearms { get; set; }

        public bool ExcludeProductKits { get; set; }

        public bool ExcludeMemberships { get; set; }

        public bool ExcludeSerialItems { get; set; }

        public bool ExcludeNonStockProducts { get; set; }

        public bool ExcludeReservedProducts { get; set; }

        public bool ExcludeRangeClassProducts { get; set; }
    }
}
