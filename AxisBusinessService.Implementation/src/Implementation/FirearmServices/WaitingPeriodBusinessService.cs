using AxisBusinessService.Interfaces.FirearmServices;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using TALLARIO.DataLayer;
using AxisDataService.Interfaces.ReportServices;
using AxisBusinessService.Model.Emails;
using LinqKit;
using Microsoft.Practices.ServiceLocation;
using AxisBusinessService.Interfaces.EmailServices;
using AxisBusinessService.Interfaces.ReportServices;

namespace AxisBusinessService.Implementation.FirearmServices
{
    [Export(typeof(IWaitingPeriodBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class WaitingPeriodBusinessService : IWaitingPeriodBusinessService
    {
        private IReportBusinessService _reportBusinessService;

        private IReportBusinessService ReportBusinessService
        {
            get { return _reportBusinessService ?? (_reportBusinessService = ServiceLocator.Current.GetInstance<IReportBusinessService>()); }
        }

        /// <summary>
        /// Best to make public interfaces use this layer and private routines can use Data-Access layer directly.
        /// </summary>
        public void MarkWaitingPeriodEmailSent(int? emailSentID, int waitingPeriodDetailID, bool isWaitingPeriodOver = false)
        {
            // With no email sent there is nothing to record, so the detail row is left as it is.
            if (!emailSentID.HasValue) return;

            using (TALLARIOEntities c = new TALLARIOEntities())
            {
                WaitingPeriodDetail wpd = c.WaitingPeriodDetails.First(x => x.WaitingPeriodDetailID == waitingPeriodDetailID);
                //has to be in this if/else block in case the event data has changed in the middle of the time waiting period is done
                wpd.EmailSentPostCompletedID = isWaitingPeriodOver ? emailSentID : null;
                wpd.EmailSentPreCompletedID = !isWaitingPeriodOver ? emailSentID : null;

                c.SaveChanges();
            }
        }

        public IEnumerable<WaitingPeriodEmailModel> GetWaitingPeriodPreCompletedEmails()
        {
            using (TALLARIOEntities c = new TALLARIOEntities())
            {
                var timeSpans = ServiceLocator.Current.GetInstance<IEmailTemplateBusinessService>().GetTimeSpans(c, Axis.Shared.Common.Enums.ReservedEmailTemplateID.NFAExpired);

                //if we have a timespan that is less than the email timespan, add it to our lambda expression
                var predicate = PredicateBuilder.False<WaitingPeriodEmailModel>();
                // The company comes from the first report row. If the report is empty,
                // waitingPeriod is null and no company is looked up.
                WaitingPeriodReportUIModel waitingPeriod = ReportBusinessService.GetWaitingPeriodReportData(false).FirstOrDefault();
                Company company = waitingPeriod == null ? null : c.Companies.FirstOrDefault(x => x.CompanyID == waitingPeriod.CompanyID);
                foreach (TimeSpan timeSpan in timeSpans)
                {
                    TimeSpan ts = timeSpan;
                    // A period qualifies when it ends within any configured timespan. For example,
                    // a 1440-minute span matches a period ending in 20 hours. With no timespans
                    // the predicate stays False and nothing is returned.
                    predicate = predicate.Or(res => ((res.EndDateTime - DateTime.Now).TotalMinutes <= ts.TotalMinutes));
                }

                // The report data is fetched a second time, and the result is filtered in memory
                // with Invoke.
                return ReportBusinessService.GetWaitingPeriodReportData(false)
                    .Where(x => x.IsExpired == false)
                    .Select(x => new WaitingPeriodEmailModel
                    {
                        CompanyName = company != null ? company.CompanyName : string.Empty,
                        CustomerFirstName = x.FirstName,
                        CustomerLastName = x.LastName,
                        FirearmDescription = x.FirearmDescription,
                        SerialNumber = x.SerialNumber,
                        EndDateTime = x.EndDate,
                        CustomerID = x.CustomerID,
                        WaitingPeriodID = x.WaitingPeriodID,
                        CustomerPreferredEmail = x.Email,
                        WaitingPeriodDetailID = x.WaitingPeriodDetailID,
                        WaitingPeriodPreCompletedEmailSentID = x.WaitingPeriodPreCompletedEmailSentID
                    }).Where(x => predicate.Invoke(x));
            }
        }

        public IEnumerable<WaitingPeriodReportUIModel> GetWaitingPeriodPostCompletedEmails()
        {
            return ReportBusinessService.GetWaitingPeriodReportData(true);
        }

        /// <summary>
        /// we need to check a few things to enable sending emails
        ///     - there is waiting period NFA records to send emails about
        ///     - there is an active email template setup in the email templates CRUD
        /// </summary>
        public bool IsWaitingPeriodEmailEnabled(bool isPostCompleted)
        {
            using (TALLARIOEntities c = new TALLARIOEntities())
            {
                //do we have any nfa waiting period expirations
                if (ReportBusinessService.GetWaitingPeriodReportData(isPostCompleted).FirstOrDefault() == null) { return false; }

                // 10 and 9 are the reserved template IDs for the post-completed and pre-completed
                // emails.
                return isPostCompleted ? c.EmailTemplates.Any(x => x.Active && x.ReservedEmailTemplateID == (int)Axis.Shared.Common.Enums.ReservedEmailTemplateID.WaitingPeriodPostCompletedEmail) : //post completed
                                           c.EmailTemplates.Any(x => x.Active && x.ReservedEmailTemplateID == (int)Axis.Shared.Common.Enums.ReservedEmailTemplateID.WaitingPeriodPreCompletedEmail); //pre completed
            }
        }
    }
}
