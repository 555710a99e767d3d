/*
 * Each run resolves the rollup service and triggers its monthly store rollup, with no arguments
 * passed in.
 */
using Axis.Scheduler.Core;
using AxisBusinessService.Interfaces.RollupServices;
using Microsoft.Practices.ServiceLocation;
using Quartz;

namespace Axis.Scheduler.Jobs.Jobs
{
    public class StoreMonthlySales : JobBase
    {
        protected override string JobName
        {
            get { return "Monthly Store Sales Rollup"; }
        }

        public override void ExecuteJob(IJobExecutionContext jobContext)
        {
            var rollupService = ServiceLocator.Current.GetInstance<IRollupBusinessService>();
            rollupService.ExecuteStoreMonthlyRollup();
        }
    }
}
