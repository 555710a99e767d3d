using System;
using System.Collections.Generic;
using System.Linq;
using AxisCommonModel.Product;

namespace AxisBusinessService.Interfaces.RollupServices
{
    /// <summary>
    /// Rolls the day's and month's sales up into the rollup tables (the scheduler's rollup jobs).
    /// </summary>
    public interface IRollupBusinessService
    {
        void ExecuteStoreDailyRollup();

        void ExecuteStoreMonthlyRollup();

        void ExecuteProductDailyRollup();

        /// <summary>
        /// The product rollups of the date range, grouped by product.
        /// </summary>
        IEnumerable<IGrouping<string, RollupDailyModel>> GetProductDailies(DateTime startDate, DateTime endDate);
    }
}
