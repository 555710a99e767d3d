/*
 * Loads company store app settings and then sends declined-membership emails. Both services are
 * resolved lazily from the service locator and kept in fields for the life of this job instance.
 */
using AxisBusinessService.Interfaces.CompanyStoreServices;
using AxisBusinessService.Interfaces.EmailServices;
using Axis.Scheduler.Core;
using Microsoft.Practices.ServiceLocation;
using Quartz;

namespace Axis.Scheduler.Jobs.Jobs
{
    public class EmailDeclinedMembershipPayments : JobBase
    {
        private ICompanyStoreBusinessService _companyStoreBusinessService;
        private IMembershipDeclinedEmail _membershipDeclinedEmail;

        /// <summary>
        /// Resolved on first access and cached in the field. Later accesses reuse the cached value
        /// unless it is null.
        /// </summary>
        private ICompanyStoreBusinessService CompanyStoreBusinessService => _companyStoreBusinessService ?? (_companyStoreBusinessService = ServiceLocator.Current.GetInstance<ICompanyStoreBusinessService>());

        private IMembershipDeclinedEmail MembershipDeclinedEmail => _membershipDeclinedEmail ?? (_membershipDeclinedEmail = ServiceLocator.Current.GetInstance<IMembershipDeclinedEmail>());

        protected override string JobName => "Declined Memberships Email Notification";

        public override void ExecuteJob(IJobExecutionContext jobContext)
        {
            // The settings call runs first, so emails are sent only after it returns without
            // throwing.
            CompanyStoreBusinessService.SetCompanyStoreAppSettings();
            MembershipDeclinedEmail.SendDeclinedMembershipsEmails();
        }
    }
}
