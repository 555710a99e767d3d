using System.Collections.Generic;
using AxisBusinessService.Model.Emails;
using AxisDataService.Interfaces.ReportServices;

namespace AxisBusinessService.Interfaces.FirearmServices
{
    /// <summary>
    /// The waiting periods of firearm sales and their e-mails.
    /// </summary>
    public interface IWaitingPeriodBusinessService
    {
        /// <summary>
        /// Whether the pre-completed (false) or post-completed (true) waiting period e-mail is active.
        /// </summary>
        bool IsWaitingPeriodEmailEnabled(bool isPostCompleted);

        IEnumerable<WaitingPeriodEmailModel> GetWaitingPeriodPreCompletedEmails();

        IEnumerable<WaitingPeriodReportUIModel> GetWaitingPeriodPostCompletedEmails();

        void MarkWaitingPeriodEmailSent(int? emailSentID, int waitingPeriodDetailID, bool isWaitingPeriodOver = false);
    }
}
