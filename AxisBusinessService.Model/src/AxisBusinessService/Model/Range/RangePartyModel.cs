/*
 * Models a range party: its lane, start, stop and checkout times, flags for primary product and
 * money owed, duration, and the customers in it. Each customer contributes first and last names
 * that combine into a display name.
 */
using System;
using System.Collections.Generic;

namespace AxisBusinessService.Model.Range
{
    public class RangePartyCustomerModel
    {
        public string CustomerFirstName { get; set; }

        public string CustomerLastName { get; set; }

        /// <summary>
        /// Concatenation treats a null name as empty, so first name "Ann" with a null last name
        /// gives "Ann " with a trailing space.
        /// </summary>
        public string FullName => CustomerFirstName + " " + CustomerLastName;
    }

    public class RangePartyModel
    {
        public long RangePartyID { get; set; }

        public int? LaneNumber { get; set; }

        public DateTime StartTime { get; set; }
        
        /// <summary>
        /// Null while the party is still running.
        /// </summary>
        public DateTime? StopTime { get; set; }

        public bool HasPrimaryProduct { get; set; }

        public bool OwesMoney { get; set; }

        public DateTime? CheckOutTime { get; set; }

        /// <summary>
        /// Not initialized, so it is null until assigned.
        /// </summary>
        public IEnumerable<RangePartyCustomerModel> Customers { get; set; }

        public int? RangeDuration { get; set; }
    }
}
