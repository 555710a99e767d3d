/*
 * Carries the review state of one 4473 record: completion flag, optional review date and auditor.
 */
using System;

namespace AxisBusinessService.Model.Firearms
{
    public class E4473ReviewSection
    {
        public long E4473Id { get; set; }
        public bool IsReviewComplete { get; set; }
        public DateTime? ReviewDate { get; set; }
        public string AuditorName { get; set; }
    }
}
