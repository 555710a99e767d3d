/*
 * A product offered for range use, with its description, receipt description and retail price. The
 * two IDs are hidden from generated columns.
 */
using System.ComponentModel.DataAnnotations;
using Prism.Mvvm;

namespace AxisBusinessService.Model.Range
{
    public class RangeUseProductModel: BindableBase
    {
        #region Properties

        /// <summary>
        /// Hidden. LaneProductID and ProductID identify the row without being displayed.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public int LaneProductID { get; set; }

        [Display(AutoGenerateField = false)]
        public long ProductID { get; set; }

        [Display(Name = "Item Description", Description = "Item Description")]
        public string Description { get; set; }

        [Display(Name = "Receipt Description", Description = "Receipt Description")]
        public string ReceiptDescription { get; set; }

        /// <summary>
        /// Shown as currency through the {0:C} format.
        /// </summary>
        [Display(Name = "Retail Price", Description = "Retail Price")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        public decimal Price { get; set; }

        #endregion

    }
}
