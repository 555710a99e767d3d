/*
 * Carries one row of paid-out check figures: an item label, an optional count, an optional total
 * and an optional numeric section. It stands alone, without DataLayerBase.
 */
namespace TALLARIO.DataLayer
{
    using System;
    using System.Data.SqlTypes;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;
    
    public class DailyPaidOutChecks_Result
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

        /// <summary>
        /// Spelled in lower case, unlike Totals and Total in the sibling result classes, so
        /// references to it must use this exact casing.
        /// </summary>
        private System.Nullable<decimal> _totals;
        public System.Nullable<decimal> totals
        {
            get { return this._totals; }
            set { this._totals = value;}
        }

        private System.Nullable<int> _Section;
        public System.Nullable<int> Section
        {
            get { return this._Section; }
            set { this._Section = value;}
        }

    }
}
