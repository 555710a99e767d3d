/*
 * Loads company store app settings and then has the membership recurring service generate
 * recurring payments, resolving both services fresh on every run.
 */
using AxisBusinessService.Interfaces.CompanyStoreServices;
using AxisBusinessService.Interfaces.Memberships;
using Axis.Scheduler.Core;
using Microsoft.Practices.ServiceLocation;
using Quartz;

namespace Axis.Scheduler.Jobs.Jobs
{
    public class GenerateMembershipRecurringPayments : JobBase
    {
        protected override string JobName => "Generate Recurring Membership Payments";

        public override void ExecuteJob(IJobExecutionContext context)
        {
            var companyService = ServiceLocator.Current.GetInstance<ICompanyStoreBusinessService>();
            // Settings are set first, so payment generation starts only after this call returns
            // without throwing.
            companyService.SetCompanyStoreAppSettings();

            var saveRecurringPaymentService = ServiceLocator.Current.GetInstance<IMembershipRecurringBusinessService>();
            saveRecurringPaymentService.GenerateRecurringPayments();
        }
    }
}
