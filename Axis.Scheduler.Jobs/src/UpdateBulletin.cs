/*
 * Each run resolves the portal business service and has it check for bulletin updates, with no
 * arguments passed in.
 */
using AxisBusinessService.Interfaces.Common;
using Axis.Scheduler.Core;
using Microsoft.Practices.ServiceLocation;
using Quartz;

namespace Axis.Scheduler.Jobs.Jobs
{
    public class UpdateBulletin : JobBase
    {
        protected override string JobName
        {
            get { return "Update Bulletin"; }
        }

        public override void ExecuteJob(IJobExecutionContext jobContext)
        {
            var portalService = ServiceLocator.Current.GetInstance<IPortalBusinessService>();
            portalService.CheckForBulletinUpdates();
        }
    }
}
