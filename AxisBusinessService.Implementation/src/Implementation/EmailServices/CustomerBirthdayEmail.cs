/*
 * Sends birthday e-mails to the customers whose birthday the customer admin data service reports
 * for today, with the customer ID used as the key. GetData finds a customer's model by filtering
 * today's birthday list, and GetEmailAddress reads the customer's preferred address from the
 * database. The data service is resolved from the service locator on first use and then cached.
 * Unlike the reservation reminder, this e-mail reports that it cannot be scheduled, and it records
 * nothing after a send.
 */
using System;
using System.ComponentModel.Composition;
using System.Linq;
using TALLARIO.DataLayer;
using Axis.Shared.Common.Enums;
using AxisBusinessService.Interfaces.EmailServices;
using AxisBusinessService.Model.Emails;
using AxisDataService.Interfaces.CustomerAdminService;
using Microsoft.Practices.ServiceLocation;

namespace AxisBusinessService.Implementation.EmailServices
{
    [Export( "7", typeof( IEmail ) )]
    [Export(typeof(ICustomerBirthdayEmail))]
    public class CustomerBirthdayEmail : Email<CustomerBirthdayEmailModel, int>, ICustomerBirthdayEmail
    {
        private ICustomerAdminDataService _customerAdminService;

        [ImportingConstructor]
        public CustomerBirthdayEmail(IEmailTemplateBusinessService emailTemplateBusinessService) : base(emailTemplateBusinessService)
        {
        }

        public override bool AllowSchedules
        {
            get { return false; }
        }

        protected override ReservedEmailTemplateID ReservedTemplateID
        {
            get { return ReservedEmailTemplateID.CustomerBirthday; }
        }

        /// <summary>
        /// Returns null for a customer whose birthday is not in today's list, even if the customer
        /// exists.
        /// </summary>
        protected override CustomerBirthdayEmailModel GetData(int key)
        {
            return CustomerAdminService.GetCustomersByBirthday(DateTime.Today)
                    .FirstOrDefault(x => x.CustomerID == key);
        }
        private ICustomerAdminDataService CustomerAdminService
        {
            get { return _customerAdminService ?? (_customerAdminService = ServiceLocator.Current.GetInstance<ICustomerAdminDataService>()); }
        }
        /// <summary>
        /// Returns null for an unknown customer or for one without a preferred e-mail; otherwise it
        /// returns the address paired with the same customer ID.
        /// </summary>
        protected override Tuple<string, int> GetEmailAddress(int key)
        {
            using (var context = new TALLARIOEntities())
            {
                var customer = context.Customers.FirstOrDefault(c => c.CustomerID == key);
                if (customer == null || customer.PreferredEmail == null) return null;
                return new Tuple<string, int>(customer.PreferredEmail.EmailAddr, customer.CustomerID);
            }
        }

        public void SendBirthdayCustomersEmails()
        {
            // SendEmail is called on the ICustomerBirthdayEmail instance that the locator returns,
            // not on this object.
            var birthdayEmail = ServiceLocator.Current.GetInstance<ICustomerBirthdayEmail>();
            // DateTime.Today.Date is the same value as DateTime.Today, so this list matches the
            // one GetData filters.
            foreach (var cust in CustomerAdminService.GetCustomersByBirthday(DateTime.Today.Date))
            {
                // The customer ID serves both as the e-mail's key and as the customer that the
                // send is recorded against.
                birthdayEmail.SendEmail( cust.CustomerID, cust.PreferredEmail, cust.CustomerID );
            }
        }
    }
}
