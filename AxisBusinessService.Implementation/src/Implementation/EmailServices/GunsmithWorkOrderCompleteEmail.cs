using TALLARIO.DataLayer;
using AxisBusinessService.Interfaces;
using AxisBusinessService.Interfaces.EmailServices;
using AxisBusinessService.Model.Emails;
using System;
using System.ComponentModel.Composition;
using System.Linq;
using System.Reflection;
using Axis.Shared.Common.Enums;
using Axis.Shared.Common.Helpers;

namespace AxisBusinessService.Implementation.EmailServices
{
    /// <summary>
    /// Exported under the contract name "6" as IEmail as well as its own interface, so a caller can
    /// resolve the email by that key; two exports sharing the key would make that lookup ambiguous.
    /// </summary>
    [Export(typeof(IGunsmithWorkOrderCompleteEmail)), Export("6", typeof(IEmail))]
    public class GunsmithWorkOrderCompleteEmail : Email<GunsmithWorkOrderCompleteEmailModel, long>, IGunsmithWorkOrderCompleteEmail
    {

        #region Constructor
        /// <summary>
        /// Constructor for GunSmithWorkOrderCompleteEmail Business Service
        /// </summary>
        /// <param name="emailTemplateBusinessService"></param>
        [ImportingConstructor]
        public GunsmithWorkOrderCompleteEmail(IEmailTemplateBusinessService emailTemplateBusinessService) : base(emailTemplateBusinessService)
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
            get { return ReservedEmailTemplateID.Gunsmith; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Gets the model to pass to the email based on the passed in ID
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        protected override GunsmithWorkOrderCompleteEmailModel GetData(long key)
        {
            // A new context per call keeps each lookup independent; the query must finish with
            // FirstOrDefault before the using block disposes the context.
            using (var context = new TALLARIOEntities())
            {
                // Left join on company, so a work order with no matching company still yields a
                // row, with company null.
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


                // Projected in the query, so the Trim and Substring calls run as SQL and not in
                // .NET. With FirstName "John " and LastName "Smith" the Employee value is "John
                // S".
                return emailModel.Select(m => new GunsmithWorkOrderCompleteEmailModel
                {
                    CustomerFirstName = m.workOrder.Customer.FirstName.Trim(),
                    CustomerLastName = m.workOrder.Customer.LastName.Trim(),
                    WorkOrderDescription = m.workOrder.WorkDescription,
                    Employee = m.workOrder.Employee.FirstName.Trim() + " " + m.workOrder.Employee.LastName.Trim().Substring(0, 1),
                    Total = m.workOrder.WorkOrderDetails.Where(wod => wod.Active).Select(wod => wod.Cost).DefaultIfEmpty().Sum(),
                    WorkOrderNumber = m.workOrder.WorkOrderID,
                    DateEntered = m.workOrder.WorkOrderDate,
                    DateCompleted = DateTime.Now,
                    CompanyName = m.company == null ? string.Empty : m.company.CompanyName,
                    //GunsmithFirearmInventory fields
                    Manufacturer = m.workOrder.GunsmithFirearmInventory.Manufacturer,
                    Model = m.workOrder.GunsmithFirearmInventory.Model,
                    SerialNumber = m.workOrder.GunsmithFirearmInventory.SerialNumber,
                    CustomerID = m.workOrder.CustomerID,
                }).FirstOrDefault();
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
                // Customer and PreferredEmail are read after this query through navigation
                // properties, so they must load while the context is still open.
                var wo = context.WorkOrders.FirstOrDefault(w => w.WorkOrderID == key);
                // A missing work order or preferred email gives null and not an exception; the
                // base class decides what a null address means.
                if (wo == null || wo.Customer.PreferredEmail == null)
                {
                    return null;
                }

                // Returns the address with the customer ID.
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
            // Compares names through an expression, so renaming Total keeps this check in step
            // with the model.
            if (property.Name == PropertyHelper<GunsmithWorkOrderCompleteEmailModel>.GetPropertyName(emailModel => emailModel.Total))
            {
                var gunModel = model as GunsmithWorkOrderCompleteEmailModel;
                if (gunModel != null)
                {
                    // The "C" format uses the current culture, so 12.5 prints as "$12.50" under
                    // en-US.
                    return string.Format("{0:C}", gunModel.Total);
                }
            }

            return base.GetFormattedString(property, model);
        }

        #endregion
    }
}
