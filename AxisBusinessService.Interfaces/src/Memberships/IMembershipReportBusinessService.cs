using System;
using System.Collections.Generic;
using AxisBusinessService.Interfaces.ReportServices;
using AxisBusinessService.Model.Emails;
using AxisBusinessService.Model.Membership;
using AxisCommonModel.Memberships;

namespace AxisBusinessService.Interfaces.Memberships
{
    /// <summary>
    /// Membership reports and the membership e-mail lists.
    /// </summary>
    public interface IMembershipReportBusinessService
    {
        /// <summary>
        /// Per membership: members gained, lost, active and suspended, with the sales of the range.
        /// </summary>
        IEnumerable<MembershipSummaryModel> GetMembershipSummary(DateTime startDate, DateTime endDate, bool isBeforeTwoEightInstall);

        /// <summary>
        /// The number of recurring payments declined in the range.
        /// </summary>
        int GetMemberShipDeclinedCount(DateTime startDate, DateTime endDate);

        /// <summary>
        /// The members whose membership expires by the expiration template's schedule and who were not told yet.
        /// </summary>
        IEnumerable<MembershipExpirationEmailModel> GetExpiringMembersForEmail();

        /// <summary>
        /// The declined recurring payments not told yet, one entry per member and membership.
        /// </summary>
        IEnumerable<MembershipDeclinedEmailModel> GetMemberShipDeclinedForEmail();

        void MarkMembershipMemberEmailSent(int? emailSentId, int membershipMemberId);

        void MarkMembershipRecurringPaymentEmailSent(int? emailSentId, int membershipRecurringPaymentId);

        IReportBusinessService ReportBusinessService { get; }

        IEnumerable<MembershipReportModel> GetExpiringMembers(DateTime startDate, DateTime endDate);

        IEnumerable<MembershipReportModel> GetMembershipReportModels();
    }
}
