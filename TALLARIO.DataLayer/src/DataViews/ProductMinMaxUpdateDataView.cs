/*
 * Maps a subset of Product table columns for min and max level updates, keyed by ProductID; the
 * suggested levels and last update time may be null.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using AxisBaseEntityModel;

namespace TALLARIO.DataLayer.DataViews
{
    [Table("Product")]
    public class ProductMinMaxUpdateDataView : IUpdateDataView
    {
        [Key]
        public long ProductID { get; set; }

        public int MinLevel { get; set; }

        public int MaxLevel { get; set; }

        public int? SuggestedMin { get; set; }

        public int? SuggestedMax { get; set; }

        public int AdjustedMinMaxBy { get; set; }

        public DateTime? LastMinMaxUpdateDateTime { get; set; }

        public decimal EstimatedWeeklySalesUnits { get; set; }
    }
}
