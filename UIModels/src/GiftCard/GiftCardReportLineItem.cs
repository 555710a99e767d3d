/*
 * Describes one row of a gift card report grid. Shared columns identify the card, the store and
 * the time. Two Display groups hold the purchase side and the use side of the activity.
 * DisplayFormat shows both amounts as currency, and ColumnGeneration marks the card number for a
 * Count and both amounts for a Sum. The purchase and use amounts are nullable, so a row can leave
 * one side empty.
 */
using AxisCommonModel.Attributes;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace UIModels.GiftCard
{
    public class GiftCardReportLineItem
    {
        /// <summary>
        /// Raw purchase transaction id, read back through PurchaseTransactionId, which may replace
        /// it with display text.
        /// </summary>
        private string _purchaseTrxId;

        #region DataGrid Columns
        [Display(Name ="Gift Card Number", Description ="Gift Card Number", GroupName = "")]
        [ColumnGeneration(AggregateType = "Count")]
        public string GiftCardNumber { get; set; }

        [Display(AutoGenerateField = false, Name = "Store Name", Description = "Store Name", GroupName = "")]
        public int StoreId { get; set; }

        [Display(Name ="Date", Description = "Date of the Sale", GroupName = "")]
        public DateTime TransactionDateTime { get; set; }
        #endregion

        #region Purchase Columns
        [Display(Name ="TRX #", Description = "Transaction Number", GroupName = "Gift Card Purchases")]
        public string PurchaseTransactionId
        {
            get
            {
                // A stored "-100" reads back as the text "Imported". Any other value, including
                // null, is returned unchanged, and the setter always stores the raw value.
                if (this._purchaseTrxId == "-100")
                {
                    return "Imported";
                }
                return this._purchaseTrxId;
            }
            set
            {
                this._purchaseTrxId = value;
            }
        }

        [Display(Name = "Last Name", Description = "Customer's Last Name", GroupName = "Gift Card Purchases")]
        public string PurchaseLastName { get; set; }

        [Display(Name = "First Name", Description = "Customer's First Name", GroupName = "Gift Card Purchases")]
        public string PurchaseFirstName { get; set; }

        [Display(Name = "Amount", Description = "Amount Added to Card", GroupName = "Gift Card Purchases")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal? PurchaseAmount { get; set; }
        #endregion

        #region Use Columns
        /// <summary>
        /// Unlike the purchase id, the use id is a nullable number and gets no "Imported"
        /// substitution.
        /// </summary>
        [Display(Name = "TRX #", Description = "Transaction Number", GroupName = "Gift Card Uses")]
        public long? UseTransactionId { get; set; }

        [Display(Name = "Last Name", Description = "Customer's Last Name", GroupName = "Gift Card Uses")]
        public string UseLastName { get; set; }

        [Display(Name = "First Name", Description = "Customer's First Name", GroupName = "Gift Card Uses")]
        public string UseFirstName { get; set; }

        [Display(Name = "Amount", Description = "Amount Spent from Card", GroupName = "Gift Card Uses")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal? UseAmount { get; set; }
        #endregion
    }
}
