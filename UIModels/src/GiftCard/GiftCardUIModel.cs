using AxisCommonModel.Attributes;
using System.ComponentModel.DataAnnotations;

namespace UIModels.GiftCard
{
    public class GiftCardUIModel
    {
        #region DatGrid Colums
        [Display(AutoGenerateField = false)]
        public long GiftCardId { get; set; }

        [Display(AutoGenerateField = false, Name = "Store Name", Description = "Store Name")]
        public int StoreId { get; set; }

        /// <summary>
        /// The footer counts the cards, and the balance column beneath sums to a total balance.
        /// </summary>
        [Display(Name="Gift Card Number", Description = "Gift Card Number")]
        [ColumnGeneration(AggregateType = "Count")]
        public string GiftCardNumber { get; set; }

        [Display(Name ="Current Balance", Description = "Current Balance of Gift Card")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal CurrentBalance { get; set; }
        #endregion
    }
}
