/*
 * Resolves company store records, their preferred address and phone, and the ids tied to a store
 * key. It also reads the install date of a software version. Preferred contact lookups walk the
 * store's link collections and take the first active, preferred entry, or null if none qualifies.
 */
using System;
using System.Linq;
using System.ComponentModel.Composition;
using TALLARIO.DataLayer;
using AxisBaseDataService.Implementation;
using AxisDataService.Interfaces.CompanyStore;

namespace AxisDataService.Implementation.CompanyStore
{
    [Export(typeof(ICompanyStoreDataService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class CompanyStoreDataService : DataServiceBase, ICompanyStoreDataService
    {
        public Address GetPreferredAddress(TALLARIO.DataLayer.CompanyStore companyStore)
        {
            return companyStore.CompanyStoreXAddresses.Select(addr => addr.Address).FirstOrDefault(n => n.Active && n.AddressPreferred);
        }

        public Phone GetPreferredPhoneNumber(TALLARIO.DataLayer.CompanyStore companyStore)
        {
            return companyStore.CompanyStoreXPhones.Select(phone => phone.Phone).FirstOrDefault(n => n.Active && n.PhonePreferred);
        }

        public TALLARIO.DataLayer.CompanyStore GetCompanyStoreByCompanyStoreId(int companyStoreId)
        {
            // SingleOrDefault returns null for no match and throws if more than one store has the
            // id.
            return DataAccessService.All<TALLARIO.DataLayer.CompanyStore>().SingleOrDefault(cs => cs.CompanyStoreID == companyStoreId);
        }

        public TALLARIO.DataLayer.CompanyStore GetCompanyStoreByStoreKey(string storeKey)
        {
            // Throws if two stores share the key, returns null if none has it.
            return DataAccessService.All<TALLARIO.DataLayer.CompanyStore>().SingleOrDefault(cs => cs.StoreKey == storeKey);
        }

        public int GetCompanyStoreIDByStoreKey(string storeKey)
        {
            // For an unknown key the int default 0 is returned rather than null.
            return DataAccessService.All<TALLARIO.DataLayer.CompanyStore>().Where(cs => cs.StoreKey == storeKey).Select(cs => cs.CompanyStoreID).FirstOrDefault();
        }

        public int GetCompanyIDByStoreKey(string storeKey)
        {
            return DataAccessService.All<TALLARIO.DataLayer.CompanyStore>().Where(cs => cs.StoreKey == storeKey).Select(cs => cs.CompanyID).FirstOrDefault();
        }

        public DateTime GetTwoPointFiveInstallDate()
        {
            DateTime installDate = DateTime.Today;
            // Contains matches any version string with the substring "2.5", so both "2.5.1" and
            // "12.5" qualify. The first one found is used.
            var softwareItem = DataAccessService.All<SoftwareVersion>().FirstOrDefault(x => x.Version.Contains("2.5"));
            if (softwareItem == null)
            {
                // With no matching version, today's date is returned.
                return installDate;
            }
            return softwareItem.UpgradedOn.Value;

        }
    }
}
