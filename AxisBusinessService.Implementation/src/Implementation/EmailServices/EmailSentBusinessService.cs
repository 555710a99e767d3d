/*
 * Reads and writes the log of sent e-mails for the current company and store. All reads go through
 * GetEmailSentQuery, which keeps active rows for CompanyId and StoreId, narrows them by ID or by
 * date range, and projects them to EmailSentModel, newest first. AddEmailSent stores a new row
 * stamped with the current time. When that row resends a parent e-mail, UpdateSentIDs marks the
 * parent as reattempt requested and moves the record that pointed at the parent over to the new
 * ID. Each public method opens and disposes its own context.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data.Entity;
using System.Linq;
using TALLARIO.DataLayer;
using Axis.Shared.Common.Enums;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Excel.Common;
using AxisBusinessService.Interfaces.EmailServices;
using AxisBusinessService.Model;
using AxisBusinessService.Model.CustomerAdminModels;
using VALSAVEX.Common.Infrastructure.Resources;
using UIModels;

namespace AxisBusinessService.Implementation.EmailServices
{
    [Export(typeof(IEmailSentBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public partial class EmailSentBusinessService : BusinessServiceBase, IEmailSentBusinessService
    {
        /// <summary>
        /// ToList runs the query before the using block disposes the context that the IQueryable
        /// depends on.
        /// </summary>
        public IList<EmailSentModel> GetEmailSentByDateRange(DateRangeModel dateRange)
        {
            using (var context = new TALLARIOEntities())
            {
                return GetEmailSentQuery(context, dateRange, 0, false).ToList();
            }
        }

        /// <summary>
        /// Returns null when the ID is unknown or inactive, or when it belongs to another company
        /// or store.
        /// </summary>
        public EmailSentModel GetEmailSent(int emailSentID)
        {
            using (var context = new TALLARIOEntities())
            {
                return GetEmailSentQuery(context, null, emailSentID, true).FirstOrDefault();
            }
        }

        /// <summary>
        /// The active logged e-mails of the store, newest first, with their template's name and
        /// the customer they went to: one e-mail when byId is set, otherwise those sent within the
        /// date range, or all when the range is null or covers all dates.
        /// </summary>
        private IQueryable<EmailSentModel> GetEmailSentQuery(TALLARIOEntities context, DateRangeModel dateRange, int emailSentID, bool byId)
        {
            // Copied into locals so that the query captures plain values rather than properties of
            // the service.
            var companyId = CompanyId;
            var storeId = StoreId;
            var query = context.EmailSents.Where(e => e.Active && e.CompanyID == companyId && e.StoreID == storeId);

            // byId takes priority and the date range is ignored; when byId is false, emailSentID
            // is ignored, which is why callers pass 0.
            if (byId)
            {
                query = query.Where(e => e.EmailSentID == emailSentID);
            }
            else if (dateRange != null && !dateRange.AllDates)
            {
                // Both bounds are inclusive and are compared with the full timestamp. Rows whose
                // DateSent is null drop out of a ranged query.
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

        /// <summary>
        /// The status is saved through this method's own context, separate from any context the
        /// caller holds.
        /// </summary>
        public void UpdateEmailSentStatus(int emailSentID, EmailStatusEnum status)
        {
            using (var context = new TALLARIOEntities())
            {
                var emailSent = context.EmailSents.Find(emailSentID);
                emailSent.SentStatus = (short)status;
                HelperFunctions.SetCommonFields(emailSent);
                context.SaveChanges();
            }
        }

        /// <summary>
        /// DateSent is always set to the current time, and the model's DateSent is ignored.
        /// </summary>
        public int AddEmailSent(EmailSentModel model)
        {
            using (var context = new TALLARIOEntities())
            {
                var emailSent = new EmailSent
                {
                    SentStatus = (short)model.SentStatus,
                    DateSent = DateTime.Now,
                    EmailTemplateID = model.EmailTemplateID,
                    Subject = model.Subject,
                    ToAddress = model.EmailToAddress,
                    FromAddress = model.EmailFromAddress,
                    ReplyAddress = model.EmailReplyToAddress,
                    ExceptionReason = model.EmailExceptionReason,
                    BodyText = model.Body,
                    ParentEmailSentID = model.ParentEmailSentID,
                    CustomerID = model.CustomerID
                };
                HelperFunctions.SetCommonFields(emailSent);
                context.EmailSents.Add(emailSent);
                // This first save generates EmailSentID, which UpdateSentIDs then writes into the
                // linked records.
                context.SaveChanges();
                if (UpdateSentIDs(emailSent.ParentEmailSentID, emailSent.EmailSentID, context))
                {
                    // A second save runs only when a linked record was moved to the new ID.
                    context.SaveChanges();
                }
                return emailSent.EmailSentID;
            }
        }

        /// <summary>
        /// Returns false and changes nothing when there is no parent or the parent ID is 0.
        /// Otherwise it checks member, class reservation, lane reservation and work order in that
        /// order, and only the first match is moved. For example, a parent linked to both a member
        /// and a work order moves only the member. Recurring payments, checked last, have every
        /// matching row moved.
        /// </summary>
        private bool UpdateSentIDs(int? previousSentID, int newSentID, TALLARIOEntities context)
        {
            if (previousSentID == null || previousSentID == 0)
            {
                return false;
            }
            var emailSent = context.EmailSents.Find(previousSentID);
            // An unknown parent returns false before its status is changed.
            if (emailSent == null) return false;

            // Commits immediately in a separate context, so the parent stays marked as reattempt
            // requested even if no linked record is found below.
            UpdateEmailSentStatus(emailSent.EmailSentID, EmailStatusEnum.ReattemptRequested);

            var member = context.MembershipMembers.FirstOrDefault(mm => mm.EmailSentID == previousSentID);
            if (member != null)
            {
                member.EmailSentID = newSentID;
                HelperFunctions.SetCommonFields(member);
                return true;
            }

            var reservation = context.RangeClassReservations.FirstOrDefault(rcr => rcr.EmailSentID == previousSentID);
            if (reservation != null)
            {
                reservation.EmailSentID = newSentID;
                HelperFunctions.SetCommonFields(reservation);
                return true;
            }
            var laneReservation = context.RangeLaneReservations.FirstOrDefault(rlr => rlr.EmailSentID == previousSentID);
            if (laneReservation != null)
            {
                laneReservation.EmailSentID = newSentID;
                HelperFunctions.SetCommonFields(laneReservation);
                return true;
            }
            var workOrder = context.WorkOrders.FirstOrDefault(w => w.EmailSentID == previousSentID);
            if (workOrder != null)
            {
                workOrder.EmailSentID = newSentID;
                HelperFunctions.SetCommonFields(workOrder);
                return true;
            }
            var rpPaymentList = context.MembershipRecurringPayments.Where(x => x.EmailSentID == previousSentID).ToList();
            if (rpPaymentList.Any())
            {
                foreach (var payment in rpPaymentList)
                {
                    payment.EmailSentID = newSentID;
                    HelperFunctions.UpdateCommonFields(payment);
                }
                return true;
            }

            // A return of true tells AddEmailSent to save the changed links.
            return false;
        }
    }
}
