/*
 * One day's snapshot: its begin date and the physical quantity on hand.
 */
namespace AxisCommonModel.Product {

    #region Using directives.

    using System;

    #endregion

    public class RollupDailyModel
    {

        public DateTime BeginDate { get; set; }
        public int PhysicalQoH { get; set; }

    }
}
