/*
 * Describes one catalog row with every value stored as a string. Every property except Upccheck
 * has a Display Order, which fixes the column sequence no matter what order the properties are
 * declared in.
 */
using System.ComponentModel.DataAnnotations;

namespace AxisCommonModel
{
    public class CatalogItem
    {
        [Display(Order = 0)]
        public string VendorPartNumber { get; set; }
        [Display(Order = 1)]
        public string ManufacturerPartNumber { get; set; }
        /// <summary>
        /// Order 10 places the UPC after ManufacturerName (9) and before Cost (11), although it is
        /// declared third. The orders 0 to 16 are each used exactly once in this class.
        /// </summary>
        [Display(Order = 10)]
        public string Upc { get; set; }
        /// <summary>
        /// Has no Display attribute, so it takes no place in the ordered columns.
        /// GearfireCatalogItemMapper always sets it to an empty string.
        /// </summary>
        public string Upccheck { get; set; }
        [Display(Order = 3)]
        public string LongDescription { get; set; }
        [Display(Order = 2)]
        public string ShortDescription { get; set; }
        [Display(Order = 6)]
        public string UnitOfMeasure { get; set; }
        [Display(Order = 7)]
        public string CatalogPage { get; set; }
        [Display(Order = 8)]
        public string Item_class { get; set; }

        [Display(Order = 9)]
        public string ManufacturerName { get; set; }
        /// <summary>
        /// Cost, price, weight and package fields are strings. The Gearfire mapper fills them with
        /// invariant-culture text, so 12.50m becomes "12.50".
        /// </summary>
        [Display(Order = 11)]
        public string Cost { get; set; }
        [Display(Order = 12)]
        public string SuggestedRetailPrice { get; set; }
        /// <summary>
        /// Do not delete this property
        /// </summary>
        [Display(Order = 14)]
        public string PackageQuantity { get; set; }
        /// <summary>
        /// Do not delete this property
        /// </summary>
        [Display(Order = 15)]
        public string PackageUnits { get; set; }
        /// <summary>
        /// Do not delete this property
        /// </summary>
        [Display(Order = 16)]
        public string PackageMinimum { get; set; }
        [Display(Order = 4)]
        public string Size { get; set; }
        [Display(Order = 5)]
        public string Color { get; set; }
        [Display(Order = 13)]
        public string Weight { get; set; }
    }
}
