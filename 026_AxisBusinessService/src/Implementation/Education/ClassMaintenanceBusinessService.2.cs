using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using Axis.Shared.Common.Enums;
using AxisBusinessService.Interfaces.EmailServices;
using AxisBusinessService.Model.Emails;
using AxisCommonModel.Education;
using Microsoft.Practices.ServiceLocation;
using TALLARIO.DataLayer;

namespace AxisBusinessService.Implementation.Education
{
    /// <summary>
    /// The class roster and the class reservation reminder list.
    /// </summary>
    public partial class ClassMaintenanceBusinessService
    {
        /// <summary>
        /// The active reservations of a class session, with each student's contact details and
        /// what was paid for the reservation.
        /// </summary>
        private IList<ClassRosterModel> GetClassRoster(int classDetailID)
        {
            using (var context = new TALLARIOEntities())
            {
                return context.RangeClassReservations
                    .Include(r => r.Customer.CustomerXAddresses.Select(x => x.Address))
                    .Include(r => r.Customer.CustomerXPhones.Select(x => x.Phone))
                    .Include(r => r.Customer.CustomerXEmails.Select(x => x.Email))
                    .Include(r => r.ProductPurchase)
                    .Where(r => r.Active && r.RangeClassDefinitionID == classDetailID)
                    .ToList()
                    .Select(r =>
                    {
                        var address = r.Customer.CustomerXAddresses.Select(x => x.Address).Where(a => a.Active).OrderByDescending(a => a.AddressPreferred).FirstOrDefault();
                        var phone = r.Customer.CustomerXPhones.Select(x => x.Phone).Where(p => p.Active).OrderByDescending(p => p.PhonePreferred).FirstOrDefault();
                        var email = r.Customer.CustomerXEmails.Select(x => x.Email).Where(e => e.Active).OrderByDescending(e => e.EmailPreferred).FirstOrDefault();
                        return new ClassRosterModel
                        {
                            CustomerID = r.CustomerID,
                            RangeClassReservationID = r.RangeClassReservationID,
                            RangeClassDefinitionID = r.RangeClassDefinitionID,
                            OriginatingStoreId = r.OriginatingStoreId,
                            CheckedInTime = r.StudentCheckedInTime,
                            LastName = r.Customer.LastName,
                            FirstName = r.Customer.FirstName,
                            Address = address?.Address1,
                            City = address?.AddressCity,
                            State = address?.AddressState,
                            Zip = address?.AddressZip,
                            Phone = phone?.PhoneNumber,
                            Email = email?.EmailAddr,
                            DOB = r.Customer.DateOfBirth,
                            Gender = r.Customer.Gender,
                            AmountPaid = r.ProductPurchase != null ? r.ProductPurchase.PriceCharged : 0
                        };
                    })
                    .OrderBy(m => m.LastName)
                    .ThenBy(m => m.FirstName)
                    .ToList();
            }
        }

        /// <summary>
        /// The active reservations not reminded yet whose class starts within one of the reminder
        /// template's send times from now.
        /// </summary>
        private IEnumerable<ClassReservationReminderEmailModel> QueryClassReservationReminders(TALLARIOEntities context)
        {
            var timeSpans = ServiceLocator.Current.GetInstance<IEmailTemplateBusinessService>()
                .GetTimeSpans(context, ReservedEmailTemplateID.ClassReservationReminder).ToList();
            var companyId = _companyStoreSettings.CompanyId;
            var storeId = _companyStoreSettings.StoreId;
            var now = DateTime.Now;
            var companyName = context.Companies.Where(c => c.CompanyID == companyId).Select(c => c.CompanyName).FirstOrDefault();

            return context.RangeClassReservations
                .Include(r => r.RangeClassDefinition)
                .Include(r => r.Customer.CustomerXEmails.Select(x => x.Email))
                .Where(r => r.Active && r.EmailSentID == null && r.StoreID == storeId
                            && r.RangeClassDefinition.Active && r.RangeClassDefinition.ClassDateTime >= now)
                .ToList()
                .Where(r => timeSpans.Any(ts => (r.RangeClassDefinition.ClassDateTime - now).TotalMinutes <= ts.TotalMinutes))
                .Select(r => new ClassReservationReminderEmailModel
                {
                    CompanyName = companyName,
                    CustomerFirstName = r.Customer.FirstName,
                    CustomerLastName = r.Customer.LastName,
                    ClassTitle = r.RangeClassDefinition.ClassTitle,
                    ClassDescription = r.RangeClassDefinition.ClassDescription,
                    ClassDate = r.RangeClassDefinition.ClassDateTime.Date,
                    ClassTime = r.RangeClassDefinition.ClassDateTime,
                    ContactName = r.RangeClassDefinition.ContactName,
                    ContactPhone = r.RangeClassDefinition.ContactPhone,
                    RangeClassReservationID = r.RangeClassReservationID,
                    CustomerID = r.CustomerID,
                    PreferredEmail = r.Customer.PreferredEmail?.EmailAddr
                })
                .ToList();
        }
    }
}
