/*
 * One product row in a tax assignment grid. Five descriptive columns are shown; the product id,
 * active and taxable flags, the starting tax type ids and the editable tax items are hidden.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace AxisBusinessService.Model.Product
{
    public class ProductTaxModel
    {
        [Display(AutoGenerateField = false)]
        public bool Active { get; set; }

        /// <summary>
        /// The Order values arrange the columns as UPC, Item Description, Department, Manufacturer
        /// and then Item, whatever the declaration order.
        /// </summary>
        [Display(Name = "Item Description", Description = "Item Description", Order = 2)]
        public string ItemDescription { get; set; }

        [Display(Name = "Item", Description = "Item Attribute Descriptor", Order = 5)]
        public string Item { get; set; }

        [Display(Name = "Department", Description = "Department Attribute Descriptor", Order = 3)]
        public string Department { get; set; }

        [Display(Name = "Manufacturer", Description = "Manufacturer Attribute Descriptor", Order = 4)]
        public string Manufacturer { get; set; }

        [Display(AutoGenerateField = false)]
        public long ProductId { get; set; }

        [Display(Name = "UPC", Description = "Product UPC", Order = 1)]
        public string ProductUpc { get; set; }

        [Display(AutoGenerateField = false)]
        public bool IsTaxable { get; set; }

        /// <summary>
        /// InitialTaxTypes holds plain tax type ids. TaxItems holds bindable TaxItemModel entries,
        /// each with its own Active flag and value.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public IEnumerable<int> InitialTaxTypes { get; set; }

        [Display(AutoGenerateField = false)]
        public IList<TaxItemModel> TaxItems { get; set; }
    }
}
