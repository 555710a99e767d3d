/*
 * Carries a party's range start and stop times, both nullable. Only the start column is tagged for
 * a Count aggregate.
 */
using System;
using System.ComponentModel.DataAnnotations;
using AxisCommonModel.Attributes;

namespace AxisBusinessService.Model.Range
{
    public class RangeShooterDetailPartyModel
    {
        [Display(Name = "Range Start Time", Description = "Range Start Time")]
        [ColumnGeneration(AggregateType = "Count")]
        public DateTime? RangeStartTime { get; set; }

        [Display(Name = "Range Stop Time", Description = "Range Stop Time")]
        public DateTime? RangeStopTime { get; set; }
    }
}
