/*
 * Builds the work-order-complete email for one work order, keyed by its ID. GetData loads the
 * template model and GetEmailAddress finds the customer's preferred address, each through its own
 * TALLARIO entity context that is disposed before the method returns. GetFormattedString shows
 * Total as currency and leaves every other property to the base Email formatting.
 * ReservedTemplateID picks the template, and MEF exports the class both as IWorkOrderCompleteEmail
 * and as an IEmail under the contract name "0".
 */
using System;
using System.ComponentModel.Composition;
using System;
using System.Linq;
using System.Reflection;
using TALLARIO.DataLayer;
using AxisBusinessService.Interfaces;
using AxisBusinessService.Interfaces.EmailServices;
using AxisBusinessService.Model.Emails;
using Axis.Shared.Common.Enums;
using Axis.Shared.Common.Helpers;

namespace AxisBusinessService.Implementation.EmailServices
{
    [Export(typeof(IWorkOrderCompleteEmail)), Export("0", typeof(IEmail))]
    public class WorkOrderCompleteEmail : Email<WorkOrderCompleteEmailModel, long>, IWorkOrderCompleteEmail
    {

        #region Constructor
        /// <summary>
        /// Constructor for WorkOrderCompleteEmail Business Service
        /// </summary>
        /// <param name="emailTemplateBusinessService"></param>
        [ImportingConstructor]
        public WorkOrderCompleteEmail(IEmailTemplateBusinessService emailTemplateBusinessService) : base(emailTemplateBusinessService)
        {
        }
        #endregion

        #region Properties

        /// <summary>
        /// Returns a boolean showing if this email can be scheduled to send
        /// </summary>
        public override bool AllowSchedules { get { return false; } }

        

        /// <summary>
        /// Returns the reserved template ID for this Email
        /// </summary>
        protected override ReservedEmailTemplateID ReservedTemplateID
        {
            get { return ReservedEmailTemplateID.WorkOrderComplete; }
        }

        #endregion

        #region Methods

        protected override WorkOrderCompleteEmailModel GetData(long key)
        {
            using (var context = new TALLARIOEntities())
            {
                // The left join keeps a work order whose CompanyID matches no company, with
                // company set to null. That null is why CompanyName falls back to an empty string
                // below.
                var emailModel = from workOrder in context.WorkOrders
                                 join company in context.Companies
                                   on workOrder.CompanyID equals company.CompanyID into grp
                                 from company in grp.DefaultIfEmpty()
                                 where workOrder.WorkOrderID == key
                                 select new
                                 {
                                     workOrder,
                                     company,
                                 };


                // The projection runs inside the query, and FirstOrDefault gives null when no work
                // order has this ID. Total sums the Cost of active details only, and
                // DefaultIfEmpty makes it 0 when none are active: active costs 10 and 5 plus an
                // inactive 3 give 15. Employee is the first name plus the last-name initial, so
                // "Ann" and "Lee" become "Ann L". DateCompleted is the time the model is built,
                // not a stored value.
                return emailModel.Select(m => new WorkOrderCompleteEmailModel
                {
                    CustomerFirstName = m.workOrder.Customer.FirstName,
                    CustomerLastName = m.workOrder.Customer.LastName,
                    WorkOrderDescription = m.workOrder.WorkDescription,
                    Employee = m.workOrder.Employee.FirstName + " " + m.workOrder.Employee.LastName.Substring(0, 1),
                    Total = m.workOrder.WorkOrderDetails.Where(wod => wod.Active).Select(wod => wod.Cost).DefaultIfEmpty().Sum(),
                    WorkOrderNumber = m.workOrder.WorkOrderID,
                    DateEntered = m.workOrder.WorkOrderDate,
                    DateCompleted = DateTime.Now,
                    CompanyName = m.company == null ? string.Empty : m.company.CompanyName,
                    CustomerID = m.workOrder.CustomerID,
                }
                ).FirstOrDefault();
            }
        }

        /// <summary>
        /// Returns the email address to send the email to based on the ID
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        protected override Tuple<string, int> GetEmailAddress(long key)
        {
            using (var context = new TALLARIOEntities())
            {
                var wo = context.WorkOrders.FirstOrDefault(w => w.WorkOrderID == key);
                // A missing work order or a customer without a preferred email gives null instead
                // of an exception.
                if (wo == null || wo.Customer.PreferredEmail == null)
                {
                    return null;
                }

                // The address is paired with the customer ID.
                return new Tuple<string, int>(wo.Customer.PreferredEmail.EmailAddr, wo.CustomerID);
            }
        }

        /// <summary>
        /// Formats the Total property as currency; other properties use the base formatting
        /// </summary>
        /// <typeparam name="TModelType"></typeparam>
        /// <param name="property"></param>
        /// <param name="model"></param>
        /// <returns></returns>
        protected override string GetFormattedString<TModelType>(PropertyInfo property, TModelType model)
        {
            // The name of Total is taken from a lambda rather than a string literal.
            if (property.Name == PropertyHelper<WorkOrderCompleteEmailModel>.GetPropertyName(emailModel => emailModel.Total))
            {
                // The as-cast gives null when the model is some other type, and then the base
                // formatting is used.
                var workOrderModel = model as WorkOrderCompleteEmailModel;
                if (workOrderModel != null)
                {
                    // The C format uses the current culture, so under en-US a Total of 15 shows as
                    // "$15.00".
                    return string.Format("{0:C}", workOrderModel.Total);
                }
            }

            return base.GetFormattedString(property, model);
        }


        #endregion
    }
}
