/*
 * Describes one row of a gift card transaction grid: store, time, transaction id, customer name
 * and a currency amount marked for a Sum, with column headings taken from the Display attributes.
 */
using AxisCommonModel.Attributes;
using System;
using System.ComponentModel.DataAnnotations;

namespace UIModels.GiftCard
{
    public class GiftCardTransactionUIModel
    {
        private string _trxId;

        #region DataGrid Columns
        [Display(AutoGenerateField = false, Name = "Store Name", Description = "Store Name")]
        public int StoreId { get; set; }

        [Display(Name = "Date", Description = "Date of the Sale")]
        public DateTime TransactionDateTime { get; set; }

        [Display(Name = "TRX #", Description = "Transaction Number")]
        public string TransactionId
        {
            get
            {
                // A stored "-100" reads back as "Imported". Other values, including null, pass
                // through unchanged, and the setter stores the raw value.
                if (this._trxId == "-100")
                {
                    return "Imported";
                }
                return this._trxId;
            }
            set
            {
                this._trxId = value;
            }
        }
        
        [Display(Name = "Last Name", Description = "Customer's Last Name")]
        public string LastName { get; set; }

        [Display(Name = "First Name", Description = "Customer's First Name")]
        public string FirstName { get; set; }

        [Display(Name = "Amount", Description = "Amount")]
        [DisplayFormat(DataFormatString = "{0:C}")]
        [ColumnGeneration(AggregateType = "Sum")]
        public decimal Amount { get; set; }
        #endregion
    }
}
