/*
 * Carries one row of gift card purchase figures: an item label, a count and a total. It does not
 * inherit DataLayerBase and has no logic.
 */
namespace TALLARIO.DataLayer
{
    using System;
    using System.Data.SqlTypes;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public class DailyGiftCardPurchases_Result
    {
        private string _Item = string.Empty;
        public string Item
        {
            get { return this._Item; }
            set { this._Item = value;}
        }

        /// <summary>
        /// Count and Totals are nullable, so a missing value stays null instead of reading as zero.
        /// </summary>
        private System.Nullable<int> _Count;
        public System.Nullable<int> Count
        {
            get { return this._Count; }
            set { this._Count = value;}
        }

        private System.Nullable<decimal> _Totals;
        public System.Nullable<decimal> Totals
        {
            get { return this._Totals; }
            set { this._Totals = value;}
        }

    }
}
