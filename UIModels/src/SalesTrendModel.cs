/*
 * One point in a sales trend series keyed by a date. It derives a month label, sales scaled to
 * thousands, and a gross profit percent from Sales and COGS through FieldCalculations.
 */
using System;
using System.ComponentModel.DataAnnotations;
using AxisCommonModel.Attributes;
using Axis.Shared.Common.Helpers;

namespace UIModels
{
    public class SalesTrendModel : BaseUIModel<String>
    {
        public DateTime Date { get; set; }

        public string SalesMonth
        {
            // "MMM" gives the abbreviated month name in the current culture, for example "Jan", so
            // dates in different years share a label.
            get { return Date.ToString("MMM"); }
        }

        public decimal Sales { get; set; }

        /// <summary>
        /// Exact decimal division, for example 12500 gives 12.5.
        /// </summary>
        public decimal SalesInThousands { get { return Sales / 1000; } }

        public decimal COGS { get; set; }

        public decimal GPPercent
        {
            get
            {
                return FieldCalculations.GrossProfitPercent(Sales, COGS);
            }
        }
    }
}
