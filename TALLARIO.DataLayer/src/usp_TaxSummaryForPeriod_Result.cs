/*
 * Carries one row of a tax summary: a transaction id and timestamp, a tax type and its amount,
 * each behind a plain get/set property.
 */
#region

using System;

#endregion

namespace TALLARIO.DataLayer
{
    public class usp_TaxSummaryForPeriod_Result
    {
        /// <summary>
        /// Starts as an empty string rather than null. TransTimeStamp is nullable, so a missing
        /// timestamp stays null, while TransactionID and TaxAmount default to zero.
        /// </summary>
        private string _TaxTypeValue = System.String.Empty;
        private DateTime? _TransTimeStamp;

        public DateTime? TransTimeStamp
        {
            get { return _TransTimeStamp; }
            set { _TransTimeStamp = value; }
        }

        private long _TransactionID;

        public long TransactionID
        {
            get { return this._TransactionID; }
            set { this._TransactionID = value; }
        }

        public string TaxTypeValue
        {
            get { return this._TaxTypeValue; }
            set { this._TaxTypeValue = value; }
        }

        private decimal _TaxAmount;

        public decimal TaxAmount
        {
            get { return this._TaxAmount; }
            set { this._TaxAmount = value; }
        }

        public usp_TaxSummaryForPeriod_Result()
        { }
    }
}
