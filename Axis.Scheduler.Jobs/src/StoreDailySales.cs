/*
 * Each run resolves the rollup service and triggers its daily store rollup, with no arguments
 * passed in.
 */
using Axis.Scheduler.Core;
using AxisBusinessService.Interfaces.RollupServices;
using Microsoft.Practices.ServiceLocation;
using Quartz;

namespace Axis.Scheduler.Jobs.Jobs
{
    public class StoreDailySales : JobBase
    {
        protected override string JobName
        {
            get { return "Daily Store Rollup"; }
        }

        public override void ExecuteJob(IJobExecutionContext jobContext)
        {
            var rollupService = ServiceLocator.Current.GetInstance<IRollupBusinessService>();
            rollupService.ExecuteStoreDailyRollup();
        }
    }
}
