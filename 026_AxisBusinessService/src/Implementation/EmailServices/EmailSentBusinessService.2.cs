using System.Linq;
using Axis.Shared.Common.Enums;
using AxisBusinessService.Model.CustomerAdminModels;
using TALLARIO.DataLayer;
using UIModels;

namespace AxisBusinessService.Implementation.EmailServices
{
    public partial class EmailSentBusinessService
    {
        /// <summary>
        /// The active logged e-mails of the store, newest first, with their template's name and
        /// the customer they went to: one e-mail when byId is set, otherwise those sent within the
        /// date range, or all when the range is null or covers all dates.
        /// </summary>
        private IQueryable<EmailSentModel> GetEmailSentQuery(TALLARIOEntities context, DateRangeModel dateRange, int emailSentID, bool byId)
        {
            var companyId = CompanyId;
            var storeId = StoreId;
            var query = context.EmailSents.Where(e => e.Active && e.CompanyID == companyId && e.StoreID == storeId);

            if (byId)
            {
                query = query.Where(e => e.EmailSentID == emailSentID);
            }
            else if (dateRange != null && !dateRange.AllDates)
            {
                var startDate = dateRange.StartDate;
                var endDate = dateRange.EndDate;
                query = query.Where(e => e.DateSent >= startDate && e.DateSent <= endDate);
            }

            return query
                .OrderByDescending(e => e.DateSent)
                .Select(e => new EmailSentModel
                {
                    EmailSentID = e.EmailSentID,
                    SentStatus = (EmailStatusEnum)e.SentStatus,
                    DateSent = e.DateSent ?? e.UpdateDateTime,
                    EmailName = e.EmailTemplate.EmailName,
                    Subject = e.Subject,
                    EmailToAddress = e.ToAddress,
                    EmailFromAddress = e.FromAddress,
                    EmailReplyToAddress = e.ReplyAddress,
                    LastName = e.Customer.LastName,
                    FirstName = e.Customer.FirstName,
                    CustomerID = e.CustomerID,
                    AliasID = e.Customer.AliasID,
                    EmailExceptionReason = e.ExceptionReason,
                    Body = e.BodyText,
                    ParentEmailSentID = e.ParentEmailSentID,
                    EmailTemplateID = e.EmailTemplateID
                });
        }
    }
}
