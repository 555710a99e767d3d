/*
 * Holds optional start and end times plus a denied-only flag; either bound may be null.
 */
using System;

namespace AxisBusinessService.Model.Requests
{
    public class E4473Request
    {
        public DateTime? StartDateTime { get; set; }
        public DateTime? EndDateTime { get; set; }
        public bool ShowOnlyDenied { get; set; }
    }
}
