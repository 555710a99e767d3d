/*
 * Each run resolves the centralize-data service and asks it to centralize base-station data only.
 */
using AxisBusinessService.Interfaces.CentralizeData;
using AxisBusinessService.Model.Enums;
using Axis.Scheduler.Core;
using Microsoft.Practices.ServiceLocation;
using Quartz;

namespace Axis.Scheduler.Jobs.Jobs
{
    /// <summary>
    /// Quartz will not start this job definition again while an earlier run of it is still
    /// executing.
    /// </summary>
    [DisallowConcurrentExecution]
    public class CentralizeData : JobBase
    {
        protected override string JobName
        {
            get { return "Centralize Data"; }
        }

        public override void ExecuteJob(IJobExecutionContext jobContext)
        {
            var centralizeDataService = ServiceLocator.Current.GetInstance<ICentralizeDataBusinessService>();
            centralizeDataService.CentralizeData(CentralizeDataTypeEnum.BaseStation); 
        }
    }
}
