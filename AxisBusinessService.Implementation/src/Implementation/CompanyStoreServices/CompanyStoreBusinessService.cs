/*
 * Reads and updates the CompanyStore record. Store-address methods open their own TALLARIOEntities
 * and match the base class's CompanyId and StoreId. The other methods go through
 * DataServiceUnitOfWork and select the store by ApplicationSettingsHelper.GetStoreId, by the
 * IsInstalledStore flag, or by VendorID. SetCompanyStoreAppSettings copies the installed store's
 * multistore and API flags into application settings. SaveCompanyStoreDetails is the only method
 * that saves changes.
 */
using AxisBusinessService.Interfaces.CompanyStoreServices;
using System.ComponentModel.Composition;
using System.Linq;
using AxisBaseBusinessService.Implementation;
using AxisCommonModel;
using Axis.Shared.Common.Helpers;

namespace AxisBusinessService.Implementation.CompanyStoreServices
{
    /// <summary>
    /// This class will handle all CompanyStore operations to get and set required information based on the requirement.  
    /// </summary>
    [Export(typeof(ICompanyStoreBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class CompanyStoreBusinessService : BusinessServiceBase, ICompanyStoreBusinessService
    {
        /// <summary>
        /// Get CompanyStore State
        /// </summary>
        public string GetCompanyStoreAddressState()
        {
            using (var context = new TALLARIO.DataLayer.TALLARIOEntities())
            {
                // There are three outcomes: null when no store matches, an empty string when the
                // store has no preferred address, and otherwise the AddressState.
                var state = string.Empty;
                var companyStore = GetCompanyStore(context);
                if (companyStore == null)
                {
                    return null;
                }
                var address = companyStore?.PreferredAddress;
                if (address != null)
                {
                    state = address.AddressState;
                }
                return state;
            }
        }

        /// <summary>
        /// Get CompanyStore Address
        /// </summary>
        public string GetCompanyStoreAddress()
        {
            // The lines are collected in order: store name, Address1, Address2, CityStateZip, then
            // the phone. Null or blank entries are dropped before joining. For example, an empty
            // Address2 leaves four lines, and no matching store gives an empty string.
            var address = new System.Collections.Generic.List<string>();
            using (var context = new TALLARIO.DataLayer.TALLARIOEntities())
            {
                var companyStore = GetCompanyStore(context);
                if (companyStore != null)
                {
                    address.Add(companyStore.StoreName);
                }
                var pref = companyStore?.PreferredAddress;
                if (pref != null)
                {
                    address.Add(pref.Address1);
                    address.Add(pref.Address2);
                    address.Add(pref.CityStateZip);
                }
                var pPhone = companyStore?.PreferredPhone;
                if (pPhone != null)
                {
                    // The raw phone number is passed through PhoneParser.Parse before it is added
                    // as the last line.
                    address.Add(PhoneParser.Parse(pPhone.PhoneNumber));
                }
            }
            return string.Join(System.Environment.NewLine, address.Where(x => !string.IsNullOrWhiteSpace(x)));
        }

        /// <summary>
        /// This method will execute the query to get CompanyStore based on the CompanyID and CompanyStoreID
        /// </summary>
        /// <returns>CompanyStore</returns>
        private TALLARIO.DataLayer.CompanyStore GetCompanyStore(TALLARIO.DataLayer.TALLARIOEntities context)
        {
            // Both CompanyId and StoreId from the base class must match. The result is null when
            // no row does.
            return context.CompanyStores.FirstOrDefault(x => x.CompanyID == CompanyId && x.CompanyStoreID == StoreId);
        }

        /// <summary>
        /// This method will return the details of the Store to which the application is configured
        /// </summary>
        public CompanyStoreModel GetCompanyStoreDetails()
        {
            TALLARIO.DataLayer.CompanyStore companyStore =
                DataServiceUnitOfWork.DataAccessService.GetById<TALLARIO.DataLayer.CompanyStore>(ApplicationSettingsHelper.GetStoreId());
                
            return new CompanyStoreModel
            {
                CompanyId = companyStore.CompanyID,
                StoreId = companyStore.CompanyStoreID,
                CompanyName = companyStore.Company.CompanyName,
                StoreName = companyStore.StoreName,
                PrintLabelsInReceivingDefault = companyStore.PrintLabelsInReceivingDefault,
                PrintLabelsInInvoicingDefault = companyStore.PrintLabelsInInvoicingDefault,
                IsProductVendorDetailsDisabled = companyStore.IsVendorProductDetailsDisabled.GetValueOrDefault(),
                SalesOrderLockMinutes = (int)companyStore.SalesOrderLockMinutes,
                EmailCloudNotification = companyStore.EmailCloudNotification,
                IsApiEnabled = companyStore.IsApiEnabled,
                IsMultistoreEnabled = companyStore.IsMultistoreEnabled,
                BasePath = companyStore.BasePath,
                StoreKey = companyStore.StoreKey,
            };
        }

        public CompanyStoreModel GetCompanyStore()
        {
            // This selects the first store flagged IsInstalledStore, which may differ from the
            // store chosen by GetStoreId. With no such store, FirstOrDefault gives null and the
            // next line throws NullReferenceException.
            var companyStore = this.DataServiceUnitOfWork.DataAccessService.All<TALLARIO.DataLayer.CompanyStore>().FirstOrDefault(cs => cs.IsInstalledStore);
            return new CompanyStoreModel
            {
                CompanyId = companyStore.CompanyID,
                StoreId = companyStore.CompanyStoreID,
                BasePath = companyStore.BasePath,
                StoreKey = companyStore.StoreKey,
                IsApiEnabled = companyStore.IsApiEnabled,
                IsMultistoreEnabled = companyStore.IsMultistoreEnabled
            };
        }

        public void SetCompanyStoreAppSettings()
        {
            // This uses the installed-store lookup, not the configured store ID.
            var companyStore = GetCompanyStore();
            this.ApplicationSettingsHelper.SetMultiStore(companyStore.IsMultistoreEnabled);
            this.ApplicationSettingsHelper.SetIsApiEnabled(companyStore.IsApiEnabled);
        }

        public string GetCompanyName(int companyStoreId)
        {
            // Returns the StoreName of the store with this ID, or null when none matches.
            var companyStore = this.DataServiceUnitOfWork.DataAccessService.All<TALLARIO.DataLayer.CompanyStore>().FirstOrDefault(cs => cs.CompanyStoreID == companyStoreId);
            return companyStore?.StoreName;
        }

        public void SaveCompanyStoreDetails(CompanyStoreModel companyStoreModel)
        {

            // Only the two label-printing defaults and the vendor-details flag are copied from the
            // model. Its other fields are ignored.
            using (ServiceDataAccessHandle)
            {
                TALLARIO.DataLayer.CompanyStore companyStore =
                    DataServiceUnitOfWork.DataAccessService.GetById<TALLARIO.DataLayer.CompanyStore>(
                        ApplicationSettingsHelper.GetStoreId());

                companyStore.PrintLabelsInInvoicingDefault = companyStoreModel.PrintLabelsInInvoicingDefault;
                companyStore.PrintLabelsInReceivingDefault = companyStoreModel.PrintLabelsInReceivingDefault;
                companyStore.IsVendorProductDetailsDisabled =
                    companyStoreModel.IsProductVendorDetailsDisabled;

                SaveChanges();
            }
        }

        public string GetStoreKeyByVendorId(int? vendorId)
        {
            // Returns the StoreKey of the first store whose VendorID matches, or null when none
            // does.
            var companyStore = this.DataServiceUnitOfWork.DataAccessService.All<TALLARIO.DataLayer.CompanyStore>().FirstOrDefault(cs => cs.VendorID == vendorId);
            return companyStore?.StoreKey;
        }

        public TALLARIO.DataLayer.Company GetCompany()
        {
            // Returns the first Company row with no filter or ordering applied.
            return this.DataServiceUnitOfWork.DataAccessService.All<TALLARIO.DataLayer.Company>().FirstOrDefault();
        }

        public string GetCompanyStoreBasePath()
        {
         // Returns the BasePath of the store chosen by GetStoreId.
         return    DataServiceUnitOfWork.DataAccessService.GetById<TALLARIO.DataLayer.CompanyStore>(ApplicationSettingsHelper.GetStoreId()).BasePath;
        }
    }
}
