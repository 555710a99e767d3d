/*
 * Turns CustomerBusinessModel objects into Customer entities and saves them, either in bulk
 * through the shared unit of work or one at a time through a fresh TALLARIOEntities context. Both
 * paths first turn null strings into empty ones and then call setCustomerFields, which maps names,
 * dates and IDs and adds address, email and phone rows only when that data is present. The bulk
 * path adds each customer, sends a data sync message for it, and saves every 500 records inside
 * one transaction scope with pre-save operations, change detection and validation switched off.
 * The single path saves twice so that the stored CustomerID can be used to build the member card
 * number.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Data.Entity.Infrastructure;
using System.Reflection;
using TALLARIO.DataLayer;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Interfaces.CustomerAdminServices;
using Axis.Shared.Interfaces;
using UIRequestProcessorService.Interfaces.DataSync;
using Axis.Shared.Models;
using Axis.Shared.Common.Helpers;
using Axis.Shared.Common.Enums;
using FenveNor.Services.Core;
using Axis.Shared.Common;
using UITranslators.DataSync;

using VALSAVEX.Common.Infrastructure.Resources;


namespace AxisBusinessService.Implementation.CustomerAdminServices
{
    /// <summary>
    /// NonShared creation gives every importer its own instance.
    /// </summary>
    [Export(typeof(ICustomerCreationService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class CustomersCreationService : BusinessServiceBase, ICustomerCreationService
    {

        public void CreateCustomers(List<CustomerBusinessModel> customers, bool overrideDuplicates)
        {
              
            // Every batch save below commits together only once Complete is reached; leaving the
            // scope without it rolls back all inserted customers.
            using (var transaction = new System.Transactions.TransactionScope())
            {
                using (this.ServiceDataAccessHandle)
                {

                    var applicationSettingsHelper = ServiceLocator.GetInstance<IApplicationSettingsHelper>();
                    applicationSettingsHelper.ExecutePreSaveOperations = false;

                    // Added entities are still tracked as inserts, so turning off change scanning
                    // and validation only skips per-entity work during large imports.
                    DataServiceUnitOfWork.DataAccessService.Configuration.AutoDetectChangesEnabled = false;
                    DataServiceUnitOfWork.DataAccessService.Configuration.ValidateOnSaveEnabled = false;
                    int counter = 0;
                    customers.ForEach(c => 
                    {
                        counter++;
                        createNewCustomer(c);
                        // For 1,234 customers this saves after the 500th and the 1,000th, and the
                        // final save below writes the remaining 234.
                        if (counter % 500 == 0)
                        {                            
                            SaveChanges();
                        }
                    });

                    
                    
                    // Writes whatever is left after the last full batch of 500; when the count is
                    // an exact multiple of 500 nothing is pending here.
                    SaveChanges();


                    // Turns pre-save operations back on once the bulk saves have finished.
                    applicationSettingsHelper.ExecutePreSaveOperations = true;

                }
                transaction.Complete();
            }


        }
    

        /// <summary>
        /// Uses reflection to set every public string property that is null to an empty string. It
        /// changes the passed object in place and returns the same reference, so later calls such
        /// as LastName.StartsWith, StateProvinceRegion.ToUpper and Country.ToUpper do not meet
        /// null.
        /// </summary>
        private CustomerBusinessModel ReplaceCustomerBusinessModelNulls(CustomerBusinessModel cbm)
        {
             
         
            foreach(PropertyInfo property in cbm.GetType().GetProperties())
            {
                if(property.PropertyType == typeof(string) && property.GetValue(cbm, null) == null)
                {
                    property.SetValue(cbm, string.Empty, null);
                }
            }
           
            return cbm;
        }

        /// <summary>
        /// Saves one customer at once with its own context. The first save stores the row so that
        /// CustomerID can be read, and the second save stores the member card number built from it.
        /// </summary>
        public Customer CreateCustomer(CustomerBusinessModel customer)
        {
            Customer entity = new Customer();
            using (TALLARIOEntities dataService = new TALLARIOEntities())
            {
                customer = ReplaceCustomerBusinessModelNulls(customer);
                setCustomerFields(entity, customer);
                dataService.Customers.Add(entity);

                dataService.SaveChanges();

                // Numbers are joined as text. CompanyID 3, StoreID 7 and CustomerID 42 give "3" +
                // "07" + "000042" = 307000042. PadLeft only pads, so a StoreID above 99 or a
                // CustomerID above 999999 makes the result longer.
                string memberCardID = (entity.CompanyID + entity.StoreID.ToString().PadLeft(2, '0') + entity.CustomerID.ToString().PadLeft(6, '0'));

                entity.MemberCardID = Convert.ToInt64(memberCardID);
                dataService.SaveChanges();
            }
           
            
            return entity;
        }

        /// <summary>
        /// Only queues the entity in the unit of work. The sync message is built right away from
        /// the unsaved entity, before any batch SaveChanges runs.
        /// </summary>
        private void createNewCustomer(CustomerBusinessModel customerBusinessModel)
        {
            Customer entity = new Customer();
            customerBusinessModel = ReplaceCustomerBusinessModelNulls(customerBusinessModel);
            setCustomerFields(entity, customerBusinessModel);
            DataServiceUnitOfWork.DataAccessService.Add(entity);
            var customerDataSyncRequestProcessor = ServiceLocator.GetInstance<ICustomerDataSyncRequestProcessor>();
            customerDataSyncRequestProcessor.SendCustomerMessage(CustomerMessageTranslator.ToRequestModel(entity));
        }

        /// <summary>
        /// Reads company, store and employee IDs from settings on each call. Child rows for
        /// external ID, address, email and phone are added only when the model has that data, and
        /// each one is marked preferred.
        /// </summary>
        private void setCustomerFields(Customer entity, CustomerBusinessModel businessModel)
        {
            int companyId = ApplicationSettingsHelper.GetCompanyId();

            int storeId = ApplicationSettingsHelper.GetStoreId();

            int employeeId = ApplicationSettingsHelper.GetEmployeeId();


            entity.FirstName = businessModel.FirstName;

            entity.MiddleName = businessModel.MiddleName;

            // Only a leading space triggers trimming, so " Smith " becomes "Smith" but "Smith "
            // stays unchanged.
            entity.LastName = businessModel.LastName.StartsWith(" ") ? businessModel.LastName.Trim() : businessModel.LastName;

            entity.Suffix = (businessModel.Suffix ?? string.Empty);

            entity.Gender = businessModel.Gender;

            entity.DateOfBirth = convertToDate(businessModel.DateOfBirth);

            entity.AliasID = businessModel.AliasId;

            entity.TaxID = businessModel.TaxId;

            entity.PrimaryIDNumber = businessModel.Id1;

            entity.PrimaryIDExpiration = convertToDate(businessModel.IdExpiration1);

            entity.PrimaryIDSource = businessModel.IdSource1;

            entity.SecondaryIDNumber = businessModel.Id2;

            entity.SecondaryIDExpiration = convertToDate(businessModel.IdExpiration2);

            entity.SecondaryIDSource = businessModel.IdSource2;

            entity.TertiaryIDNumber = businessModel.Id3;

            entity.TertiaryIDExpiration = convertToDate(businessModel.IdExpiration3);

            entity.TertiaryIDSource = businessModel.IdSource3;

            entity.FFL = businessModel.Ffl;

            entity.Note = businessModel.Notes;

            entity.OriginatingStoreId = storeId;



            //Set common fields
            VALSAVEX.Common.Infrastructure.Resources.HelperFunctions.SetCommonFields(entity);

            // Each created row gets its own sequential GUID string as its sync key.
            entity.DataSyncKey = SequentialGuidGenerator.NewSequentialGuid(SequentialGuidType.SequentialAsString);

            // Links the customer to an external record only when an external ID was supplied.
            if (businessModel.ExternalCustomerID.HasValue)
            {
                entity.ExternalCustomers.Add(new ExternalCustomer { ExternalCustomerID = businessModel.ExternalCustomerID.Value, ExternalSource = businessModel.ExternalSource, StoreID = storeId });
            }
            
            // The address is built only when the model reports a street address. State and country
            // are upper-cased and are never null here because of the earlier null replacement.
            if (businessModel.HasStreetAddress())
            {
                var address = new Address
                {
                    Address1 = businessModel.Address,
                    Address2 = businessModel.Address2,
                    AddressCity = businessModel.City,
                    AddressState = businessModel.StateProvinceRegion.ToUpper(),
                    AddressType = businessModel.AddressType,
                    AddressZip = businessModel.Zip,
                    AddressCountry = businessModel.Country.ToUpper(),
                    AddressPreferred = true,
                    DataSyncKey = SequentialGuidGenerator.NewSequentialGuid(SequentialGuidType.SequentialAsString)
                };


                HelperFunctions.SetCommonFields(address);

                entity.CustomerXAddresses.Add(new CustomerXAddress { Address = address, CompanyID = companyId, StoreID = storeId });


            }

            if (!string.IsNullOrEmpty(businessModel.EmailAddress))
            {
                var email = new Email
                {
                    EmailAddr = businessModel.EmailAddress,
                    EmailType = businessModel.EmailType,
                    EmailPreferred = true,
                    DataSyncKey = SequentialGuidGenerator.NewSequentialGuid(SequentialGuidType.SequentialAsString)
                };

                HelperFunctions.SetCommonFields(email);
                entity.CustomerXEmails.Add(new CustomerXEmail { Email = email, CompanyID = companyId, StoreID = storeId });

            }

            if (!string.IsNullOrEmpty(businessModel.Phone))
            {
                // Audit fields are set directly on the phone before SetCommonFields also runs on
                // it.
                var phone = new Phone
                {
                    UpdateDateTime = DateTime.Now,
                    Active = true,
                    CompanyID = companyId,
                    StoreID = storeId,
                    PhoneNumber = businessModel.Phone,
                    PhoneType = businessModel.PhoneType,
                    PhonePreferred = true,
                    Voice = (businessModel.Voice ?? "").ToUpper() == "Y",
                    TextMsg = (businessModel.Text ?? "").ToUpper() == "Y",
                    UpdateUserID = employeeId,
                    UpdateMachineName = Environment.MachineName,
                    DataSyncKey = SequentialGuidGenerator.NewSequentialGuid(SequentialGuidType.SequentialAsString)

                };
                HelperFunctions.SetCommonFields(phone);

                entity.CustomerXPhones.Add(new CustomerXPhone { Phone = phone, CompanyID = companyId, StoreID = storeId });
            }
        }

        /// <summary>
        /// Null, empty or unparseable text gives null instead of throwing, using the current
        /// culture's date formats.
        /// </summary>
        private DateTime? convertToDate(string date)
        {
            DateTime convertedDate;
            return DateTime.TryParse(date, out convertedDate) == true ? convertedDate : (DateTime?)null;
        }

    }
}
