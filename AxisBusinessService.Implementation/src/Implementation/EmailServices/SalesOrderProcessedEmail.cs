/*
 * Builds the sales-order-processed email for one sales order, keyed by its long SalesOrderID.
 * GetData loads the order through the sales order business service and looks up the company name
 * in the database. It then copies the order, customer, employee and shipping details into the
 * email model. GetEmailAddress reads the preferred email of the customer on the same order. The
 * class has no batch-send method, and AllowSchedules returns false.
 */
using System.ComponentModel.Composition;
using System.Linq;
using TALLARIO.DataLayer;
using Axis.Shared.Common.Enums;
using Axis.Shared.Common.Helpers;
using AxisBusinessService.Interfaces.EmailServices;
using Microsoft.Practices.ServiceLocation;
using System;

namespace AxisBusinessService.Implementation.EmailServices
{
    /// <summary>
    /// Exported under the IEmail contract named "8" and under ISalesOrderProcessedEmail.
    /// </summary>
    [Export("8", typeof(IEmail))]
    [Export(typeof(ISalesOrderProcessedEmail))]
    public class SalesOrderProcessedEmail:Email<Model.Emails.SalesOrderProcessedEmailModel, long>, ISalesOrderProcessedEmail
    {
        [ImportingConstructor]
        public SalesOrderProcessedEmail(IEmailTemplateBusinessService emailTemplateBusinessService) : base(emailTemplateBusinessService)
        {
        }

        public override bool AllowSchedules
        {
            get { return false; }
        }

        protected override ReservedEmailTemplateID ReservedTemplateID
        {
            get { return ReservedEmailTemplateID.SalesOrderProcessed; }
        }

        protected override Model.Emails.SalesOrderProcessedEmailModel GetData(long key)
        {
            using (var context = new TALLARIOEntities())
            {
                var salesOrderBusinessService = ServiceLocator.Current.GetInstance<AxisBusinessService.Interfaces.SalesOrderService.ISalesOrderBusinessService>();
                var so = salesOrderBusinessService.GetSalesOrder(key);
                // When no company matches, CompanyName is set to an empty string rather than null.
                var company = context.Companies.FirstOrDefault(x=>x.CompanyID == so.CompanyId);
                // OrderType is converted to its enum description text. Employee is the trimmed
                // first name, a space, then the first letter of the trimmed last name; first name
                // "A " with last name " Bc" gives "A B".
                var emailModel = new Model.Emails.SalesOrderProcessedEmailModel
                {
                    CompanyName = company == null? string.Empty: company.CompanyName,
                    CustomerLastName = so.CustomerLastName,
                    CustomerFirstName = so.CustomerFirstName,
                    OrderType = so.OrderType.GetEnumDescription(),
                    OrderNumber = so.SalesOrderNumber,
                    OrderShipDateTime = so.ShipDate,
                    CustomerPONumber = so.CustomerPO,
                    Employee = so.Employee.FirstName.Trim() + " " + so.Employee.LastName.Trim().Substring(0,1),
                    ShipVia = so.ShipVia,
                    TrackingNumber = so.TrackingNumber,
                    SalesOrderID = so.Id
                };
                // An order without a customer gets CustomerID 0. PreferredEmail comes from the
                // order's own CustomerEmailAddr, whereas GetEmailAddress uses the customer's
                // preferred email record.
                emailModel.CustomerID = so.CustomerID ?? 0;
                emailModel.PreferredEmail = so.CustomerEmailAddr;
                return emailModel;
            }
        }

        protected override Tuple<string, int> GetEmailAddress(long key)
        {
            using (var context = new TALLARIOEntities())
            {
                var model = context.SalesOrders.FirstOrDefault(so => so.SalesOrderID == key);
                // Returns null when the order is missing, has no customer, or the customer has no
                // preferred email. The int cast below relies on the CustomerID check made here.
                if(model == null || model.CustomerID == null || model.Customer.PreferredEmail == null)
                {
                    return null;
                }
                return new Tuple<string, int>(model.Customer.PreferredEmail.EmailAddr, (int)model.CustomerID);
            }
        }
    }
}
