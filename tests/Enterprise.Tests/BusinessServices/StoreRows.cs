/*
 * Builds rows of the installed store that carry its company and store ids and the other columns
 * the data model needs. InStore sets those ids by reflection on any row and is chained by the
 * other builders. Product and Customer return unsaved graphs for the caller to add. StoreAddress
 * adds rows to the caller's context without saving. MailThrough and EmailTemplate open their own
 * context and save.
 */
using System;
using System.Linq;
using Axis.Shared.Common.Enums;
using Enterprise.Tests.DataLayer;
using TALLARIO.DataLayer;

namespace Enterprise.Tests.BusinessServices
{
    /// <summary>
    /// Rows of the installed store (company and store ids set), with the columns the model requires.
    /// </summary>
    internal static class StoreRows
    {
        /// <summary>
        /// Every row passed here must have CompanyID and StoreID properties, or GetProperty returns
        /// null and SetValue fails. Active is set only when the type has one.
        /// </summary>
        public static T InStore<T>(this T row, StoreDatabase store) where T : class
        {
            row.GetType().GetProperty("CompanyID").SetValue(row, store.InstalledStore.CompanyID);
            row.GetType().GetProperty("StoreID").SetValue(row, store.InstalledStore.CompanyStoreID);
            row.GetType().GetProperty("Active")?.SetValue(row, true);
            return row;
        }

        /// <summary>
        /// Each call makes new department, item and manufacturer rows, so every saved product
        /// brings its own three. The UPC is reused in the descriptions, for example "ROLL-1" gives
        /// "Product ROLL-1" and item "Item ROLL-1".
        /// </summary>
        public static Product Product(StoreDatabase store, string upc, decimal price, decimal lastCost)
        {
            return new Product
            {
                ProductUPC = upc,
                ProductDescription = "Product " + upc,
                ShortDescription = upc,
                Price = price,
                LastCost = lastCost,
                IsStockItem = true,
                DepartmentAttribute = new Department { Name = "Range", Active = true },
                ItemAttribute = new Item { Name = "Item " + upc, Active = true },
                ManufacturerAttribute = new Manufacturer { Name = "Maker", Active = true }
            }.InStore(store);
        }

        /// <summary>
        /// The installed store's preferred address, which orders are billed to; added once.
        /// </summary>
        public static void StoreAddress(TALLARIOEntities db, StoreDatabase store)
        {
            // The check queries the database only. Rows added to this context but not yet saved do
            // not count, so the caller must save before a repeat call sees them.
            if (!db.CompanyStoreXAddresses.Any(x => x.StoreID == store.InstalledStore.CompanyStoreID))
            {
                var address = new Address { Address1 = "1 Main Street", AddressCity = "Laramie", AddressState = "WY", AddressZip = "82070", AddressPreferred = true, DataSyncKey = Guid.NewGuid() }.InStore(store);
                // Find supplies the existing store row, so the link points at it instead of adding
                // a new store.
                db.CompanyStoreXAddresses.Add(new CompanyStoreXAddress { Address = address, CompanyStore = db.CompanyStores.Find(store.InstalledStore.CompanyStoreID) }.InStore(store));
            }
        }

        /// <summary>
        /// The installed store's outgoing mail server set to the listener, with the store's return address.
        /// </summary>
        public static void MailThrough(StoreDatabase store, SmtpListener smtp)
        {
            using (var db = new TALLARIOEntities())
            {
                var companyStore = db.CompanyStores.Single(cs => cs.CompanyStoreID == store.InstalledStore.CompanyStoreID);
                companyStore.SMTPOut = "127.0.0.1";
                // The port the listener was given by the system.
                companyStore.SMTPPort = smtp.Port;
                companyStore.ReturnEmailAddr = "store@example.com";
                db.SaveChanges();
            }
        }

        /// <summary>
        /// An active reserved template of the store, scheduled to go out at each of the given times before its event.
        /// </summary>
        public static void EmailTemplate(StoreDatabase store, ReservedEmailTemplateID reserved, string subject, string body, params TimeSpan[] schedules)
        {
            using (var db = new TALLARIOEntities())
            {
                // The enum value is stored as the template's id, and its name as the template's
                // name.
                var template = new EmailTemplate { ReservedEmailTemplateID = (int)reserved, EmailName = reserved.ToString(), Subject = subject, BodyText = body }.InStore(store);
                foreach (var before in schedules)
                    template.EmailSchedules.Add(new EmailSchedule { TimeSpanTicks = before.Ticks }.InStore(store));
                db.EmailTemplates.Add(template);
                db.SaveChanges();
            }
        }

        public static Customer Customer(StoreDatabase store, string firstName, string emailAddress)
        {
            // Every customer built here has the last name "Shooter" and one preferred e-mail
            // address, and none of it is saved yet.
            var customer = new Customer { FirstName = firstName, LastName = "Shooter", DataSyncKey = Guid.NewGuid() }.InStore(store);
            var email = new Email { EmailAddr = emailAddress, EmailPreferred = true, DataSyncKey = Guid.NewGuid() }.InStore(store);
            customer.CustomerXEmails.Add(new CustomerXEmail { Email = email }.InStore(store));
            return customer;
        }
    }
}
