/*
 * Holds one line of a daily report: an item label, an optional count, an optional total and the
 * name of the section the line belongs to. It is a plain class that does not inherit
 * DataLayerBase.
 */
namespace TALLARIO.DataLayer
{
    using System;
    using System.Data.SqlTypes;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public class DailyInfoReportItem
    {
        private string _Item = string.Empty;
        public string Item
        {
            get { return this._Item; }
            set { this._Item = value;}
        }

        private System.Nullable<int> _Count;
        public System.Nullable<int> Count
        {
            get { return this._Count; }
            set { this._Count = value;}
        }

        private System.Nullable<decimal> _Total;
        public System.Nullable<decimal> Total
        {
            get { return this._Total; }
            set { this._Total = value;}
        }

        /// <summary>
        /// Defaults to an empty string, like Item. Here Section is text, unlike the nullable int
        /// Section of DailyPaidOutChecks_Result.
        /// </summary>
        private string _Section = string.Empty;
        public string Section
        {
            get { return this._Section; }
            set { this._Section = value;}
        }

    }
}
