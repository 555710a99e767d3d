/*
 * A row for choosing a vendor from a list, with the ID hidden and the name and active flag shown.
 */
using AxisCommonModel.Attributes;
using System.ComponentModel.DataAnnotations;

namespace AxisCommonModel.Purchasing
{
    public class SelectVendorModel
    {
        [Display(AutoGenerateField = false)]
        public int VendorId { get; set; }
        /// <summary>
        /// Carries the Count aggregate setting for generated columns.
        /// </summary>
        [Display(Name = "Vendor", Description = "Vendor Name")]
        [ColumnGeneration(AggregateType = "Count")]
        public string VendorName { get; set; }

        [Display(Name = "Active", Description = "Active")]
        public bool Active { get; set; }
    }
}
