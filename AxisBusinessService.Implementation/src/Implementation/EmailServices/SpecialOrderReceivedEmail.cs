/*
 * Builds the email sent when a special-order item is received, keyed by the long
 * SpecialOrderDetailID. GetData loads the detail, its order, and the order's customer, employee,
 * details and payments. It computes the order total and the amount still due for the email model.
 * GetEmailAddress follows the same detail to its order's customer and returns that customer's
 * preferred email with the order's CustomerID. GetFormattedString renders the two dates as
 * MM/dd/yyyy and the two amounts as currency, and leaves all other fields to the base class.
 */
using System.ComponentModel.Composition;
using System.Linq;
using TALLARIO.DataLayer;
using Axis.Shared.Common.Enums;
using Axis.Shared.Common.Helpers;
using AxisBusinessService.Interfaces.EmailServices;
using AxisBusinessService.Model.Emails;
using System;
using System.Reflection;

namespace AxisBusinessService.Implementation.EmailServices
{
    /// <summary>
    /// Exported under the IEmail contract named "5" and under ISpecialOrderReceivedEmailModel, the
    /// interface this class implements.
    /// </summary>
    [Export("5", typeof (IEmail))]
    [Export(typeof (ISpecialOrderReceivedEmailModel))]
    public class SpecialOrderReceivedEmail : Email<SpecialOrderReceivedEmailModel, long>,
        ISpecialOrderReceivedEmailModel
    {
        [ImportingConstructor]
        public SpecialOrderReceivedEmail(IEmailTemplateBusinessService emailTemplateBusinessService)
            : base(emailTemplateBusinessService)
        {
        }

        public override bool AllowSchedules
        {
            get { return false; }
        }

        protected override ReservedEmailTemplateID ReservedTemplateID
        {
            get { return ReservedEmailTemplateID.SpecialOrderReceived; }
        }

        /// <summary>
        /// The received special order detail with its order: the total is the active details'
        /// prices and taxes, the amount due that total less the payments not returned.
        /// </summary>
        protected override SpecialOrderReceivedEmailModel GetData(long key)
        {
            using (var context = new TALLARIOEntities())
            {
                // A missing detail returns null before any order data is read.
                var detail = context.SpecialOrderDetails.FirstOrDefault(x => x.SpecialOrderDetailID == key);
                if (detail == null)
                    return null;

                var order = detail.SpecialOrder;
                // The Voided != true test counts a null Voided as not voided. Inactive details are
                // left out of the total, including the received detail itself if it is inactive.
                var activeDetails = order.SpecialOrderDetails.Where(d => d.Active && d.Voided != true).ToList();
                // Each detail adds its regular price plus the sum of its tax rows. For example,
                // details of 100 with 8 tax and 50 with 4 tax give a total of 162.
                var total = activeDetails.Sum(d => d.RegularPrice + d.SpecialOrderDetailTaxes.Sum(t => t.TaxAmount));
                // Payments count only when active and not returned, with a null IsReturned treated
                // as not returned. With payments of 60 and a returned 20, paid is 60 and the
                // amount due is 162 − 60 = 102. An overpaid order gives a negative amount due.
                var paid = order.SpecialOrderPayments.Where(p => p.Active && p.IsReturned != true).Sum(p => p.PaymentAmount);

                // All related rows are read inside the using block, before the context is
                // disposed. DateReceived is the detail's UpdateDateTime only while Received is
                // set, otherwise null. CompanyName is null when no company matches, and Employee
                // is empty when the order has none.
                return new SpecialOrderReceivedEmailModel
                {
                    CompanyName = context.Companies.Where(c => c.CompanyID == order.CompanyID).Select(c => c.CompanyName).FirstOrDefault(),
                    CustomerFirstName = order.Customer.FirstName,
                    CustomerLastName = order.Customer.LastName,
                    DateCreated = order.SpecialOrderDate,
                    DateReceived = detail.Received ? detail.UpdateDateTime : (DateTime?)null,
                    Employee = order.Employee != null ? order.Employee.FirstName + " " + order.Employee.LastName : string.Empty,
                    ItemDescription = detail.Description,
                    SpecialOrderNotes = order.Notes,
                    SpecialOrderNumber = order.SpecialOrderID,
                    SpecialOrderTotal = total,
                    SpecialOrderAmountDue = total - paid,
                    CustomerID = order.CustomerID
                };
            }
        }

        protected override Tuple<string, int> GetEmailAddress(long key)
        {
            using (var context = new TALLARIOEntities())
            {
                var model = context.SpecialOrderDetails.FirstOrDefault(x => x.SpecialOrderDetailID == key);

                if (model == null || model.SpecialOrder.Customer.PreferredEmail == null)
                    return null;

                // A missing detail row or preferred email returns null; a missing customer
                // fails here instead.
                return new Tuple<string, int>(model.SpecialOrder.Customer.PreferredEmail.EmailAddr,
                    model.SpecialOrder.CustomerID);
            }
        }

        protected override string GetFormattedString<TModelType>(PropertyInfo property, TModelType model)
        {
            // Both dates use the fixed MM/dd/yyyy pattern whatever the culture.
            if (property.Name ==
                PropertyHelper<SpecialOrderReceivedEmailModel>.GetPropertyName(emailModel => emailModel.DateCreated))
            {
                var specialOrderModel = model as SpecialOrderReceivedEmailModel;
                if (specialOrderModel != null)
                    return string.Format("{0:MM/dd/yyyy}", specialOrderModel.DateCreated);
            }

            // A null DateReceived formats as an empty string, because String.Format writes null
            // arguments as empty.
            if (property.Name ==
                PropertyHelper<SpecialOrderReceivedEmailModel>.GetPropertyName(emailModel => emailModel.DateReceived))
            {
                var specialOrderModel = model as SpecialOrderReceivedEmailModel;
                if (specialOrderModel != null)
                    return string.Format("{0:MM/dd/yyyy}", specialOrderModel.DateReceived);
            }
            // Both amounts use the current culture's "C" format, so 102 becomes "$102.00" under
            // en-US. A negative amount due is shown in that culture's negative currency form.
            if (property.Name ==
                PropertyHelper<SpecialOrderReceivedEmailModel>.GetPropertyName(
                    emailModel => emailModel.SpecialOrderTotal))
            {
                var specialOrderModel = model as SpecialOrderReceivedEmailModel;
                if (specialOrderModel != null)
                    return string.Format("{0:C}", specialOrderModel.SpecialOrderTotal);
            }

            if (property.Name ==
                PropertyHelper<SpecialOrderReceivedEmailModel>.GetPropertyName(
                    emailModel => emailModel.SpecialOrderAmountDue))
            {
                var specialOrderModel = model as SpecialOrderReceivedEmailModel;
                if (specialOrderModel != null)
                    return string.Format("{0:C}", specialOrderModel.SpecialOrderAmountDue);
            }
            return base.GetFormattedString(property, model);
        }
    }
}
