/*
 * Each run resolves the rollup service and triggers its daily product rollup, with no date or
 * other argument passed in.
 */
using Axis.Scheduler.Core;
using AxisBusinessService.Interfaces.RollupServices;
using Microsoft.Practices.ServiceLocation;
using Quartz;

namespace Axis.Scheduler.Jobs.Jobs
{
    public class ProductDailyRollup : JobBase
    {
        protected override string JobName
        {
            get { return "Daily Product Rollup"; }
        }

        public override void ExecuteJob(IJobExecutionContext jobContext)
        {
            var rollupService = ServiceLocator.Current.GetInstance<IRollupBusinessService>();
            rollupService.ExecuteProductDailyRollup();
        }
    }
}
