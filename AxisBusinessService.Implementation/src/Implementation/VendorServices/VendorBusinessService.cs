/*
 * Reads vendor records through the data unit of work and returns them as VendorModel or
 * VendorNameModel objects, as single names, or as yes/no answers. Listing and search queries only
 * return active vendors of the store and company ids read at construction. Lookups by vendor id
 * apply no such filter, and the vendor-code lookups filter on StoreId but not on company. The
 * public SearchVendors picks one of two private iterators. Every full vendor result passes through
 * the ToVendorModel and ToAddressModel mappers at the end of the file.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using TALLARIO.DataLayer;
using AxisBusinessService.Interfaces.VendorServices;
using AxisBusinessService.Model.DataModels;
using AxisBaseBusinessService.Implementation;

namespace AxisBusinessService.Implementation.VendorServices
{
    /// <summary>
    /// NonShared creation gives each import its own instance, so the ids below are read again for
    /// each instance.
    /// </summary>
    [Export(typeof(IVendorBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class VendorBusinessService : BusinessServiceBase, IVendorBusinessService
    {
        private readonly int _companyID;
        private readonly int _storeID;

        /// <summary>
        /// The ids are read once here and used by the listing and search queries. The vendor-code
        /// lookups use the base StoreId instead.
        /// </summary>
        public VendorBusinessService()
        {
            _companyID = ApplicationSettingsHelper.GetCompanyId();
            _storeID = ApplicationSettingsHelper.GetStoreId();
        }

        public IEnumerable<VendorModel> SearchVendors(string search, bool isActive)
        {
            IEnumerable<VendorModel> vendors = null;

            // True keeps only vendors that have at least one active catalog. False returns any
            // active vendor whose name starts with the search text.
            if (isActive == true)
            {
                vendors = SearchVendorsWithActiveCatalog(search);
            }
            else
            {
                vendors = SearchVendors(search);
            }

            return vendors;
        }

        public IEnumerable<VendorModel> GetAllVendors()
        {
            // This is an iterator, so the query runs when the caller first enumerates. ToList
            // loads every row at once, and each entity is then mapped as it is yielded.
            foreach (var vendor in DataServiceUnitOfWork.DataAccessService.All<Vendor>().Where(x => x.Active && x.StoreID == _storeID && x.CompanyID == _companyID).ToList())
            {
                yield return vendor.ToVendorModel();
            }
        }

        public IEnumerable<VendorNameModel> GetAllVendorNames()
        {
            // The query is returned without being materialized or wrapped in
            // ServiceDataAccessHandle. It therefore runs, ordered by name, each time the caller
            // enumerates it.
            return DataServiceUnitOfWork.DataAccessService.All<Vendor>().Where(x => x.Active && x.StoreID == _storeID && x.CompanyID == _companyID).OrderBy(x => x.VendorName).Select(vendor => new VendorNameModel()
            {
                VendorID = vendor.VendorID,
                VendorName = vendor.VendorName
            });
        }

        public string GetVendorNameById(long vendorId)
        {
            using (ServiceDataAccessHandle)
            {
                // Only the name column is selected. FirstOrDefault returns null when no vendor has
                // this id.
                return DataServiceUnitOfWork.DataAccessService.NoTracking<Vendor>().Where(x => x.VendorID == vendorId).Select(x => x.VendorName).FirstOrDefault();
            }
        }

        public bool IsVendorValidFirearmDispositionRecipient(long vendorId)
        {
            using (ServiceDataAccessHandle)
            {
                var vendor = DataServiceUnitOfWork.DataAccessService.GetById<Vendor>(vendorId);
                // A non-blank FFL is enough on its own, and the contact checks below are skipped.
                if (!string.IsNullOrWhiteSpace(vendor.FFL))
                {
                    return true;
                }

                // Need either a Store FFL, or an address (with the minimum fields required, phone, street, City, State, Zip) and a phone number
                if (vendor.PreferredPhone == null
                    || string.IsNullOrWhiteSpace(vendor.PreferredPhone.PhoneNumber)
                    || vendor.PreferredAddress == null
                    || string.IsNullOrWhiteSpace(vendor.PreferredAddress.Address1)
                    || string.IsNullOrWhiteSpace(vendor.PreferredAddress.AddressCity)
                    || string.IsNullOrWhiteSpace(vendor.PreferredAddress.AddressState)
                    || string.IsNullOrWhiteSpace(vendor.PreferredAddress.AddressZip))
                {
                    // For example, a vendor with phone, street, city and state but a blank zip
                    // comes here and is rejected.
                    return false;
                }
                return true;
            }
        }

        public VendorModel GetVendorById(int vendorId)
        {
            // The GetById result goes straight to ToVendorModel with no null check, unlike the
            // vendor-code lookups.
            var vendor = DataServiceUnitOfWork.DataAccessService.GetById<Vendor>(vendorId);
            return vendor.ToVendorModel();
        }

        public VendorModel GetVendorByVendorCode(string vendorCode)
        {
            var vendor = GetVendorByVendorCodeQuery(vendorCode).FirstOrDefault();
            // Null when no active vendor in this store has the code.
            return vendor == null ? null : vendor.ToVendorModel();
        }

        private IQueryable<Vendor> GetVendorByVendorCodeQuery(string vendorCode)
        {
            // Both sides are lowercased, so "abc" matches "ABC". The result is a composable query
            // that callers can narrow further before it runs.
            return DataServiceUnitOfWork.DataAccessService.NoTracking<Vendor>().Where(x => x.Active && x.StoreID == StoreId && x.VendorCode.ToLower() == vendorCode.ToLower());
        }

        public VendorModel GetVendorByVendorCodeAndWarehouse(string vendorCode, string orderWarehouseId)
        {
            // Warehouse codes are trimmed and lowercased, so " wh1 " matches "WH1". If several
            // vendors share the code and warehouse, the first row returned wins.
            var vendor = GetVendorByVendorCodeQuery(vendorCode).FirstOrDefault(x => x.WarehouseCode.Trim().ToLower() == orderWarehouseId.Trim().ToLower());
            return vendor == null ? null : vendor.ToVendorModel();
        }

        public VendorModel GetVendorByParentVendorCodeAndWarehouse(string parentVendorCode, string orderWarehouseId)
        {
            // Uses the same active and store filter as the code query, but keys on the parent
            // vendor code. Both codes are trimmed and lowercased.
            var vendor = DataServiceUnitOfWork
                .DataAccessService
                .NoTracking<Vendor>()
                .FirstOrDefault(x => x.Active
                                     && x.StoreID == StoreId
                                     && x.ParentVendorCode.Trim().ToLower() == parentVendorCode.Trim().ToLower()
                                     && x.WarehouseCode.Trim().ToLower() == orderWarehouseId.Trim().ToLower());
            return vendor == null ? null : vendor.ToVendorModel();
        }

        public bool IsVendorEligibleForBackOrders(long vendorId)
        {
            using (ServiceDataAccessHandle)
            {
                // FirstOrDefault over a selected bool gives false when no vendor has this id.
                return DataServiceUnitOfWork.DataAccessService.NoTracking<Vendor>().Where(x => x.VendorID == vendorId).Select(x => x.BackOrders).FirstOrDefault();
            }
        }

        private IEnumerable<VendorModel> SearchVendorsWithActiveCatalog(string search)
        {
            // Only composes the query of active catalogs. It runs as part of the join below.
            var vendorCatalogs = DataServiceUnitOfWork.DataAccessService.All<VendorCatalog>().Where(x => x.Active);

            // The join yields one row per vendor and active catalog pair. After ToList, GroupBy
            // runs in memory and keeps the first row for each VendorID. For example, a vendor with
            // three active catalogs produces three joined rows but only one model.
            var vendors = DataServiceUnitOfWork.DataAccessService.All<Vendor>()
                                .Where(x => x.VendorName.StartsWith(search) && x.Active && x.StoreID == _storeID && x.CompanyID == _companyID)
                                .Join(vendorCatalogs, v => v.VendorID, c => c.VendorID, (v, c) => new { v, c })
                                .Where(x => x.c.Active).Select(x => x.v).ToList()
                                .GroupBy(x => x.VendorID).Select(g => g.First()).ToList();


            foreach (var vendor in vendors)
            {
                yield return vendor.ToVendorModel();
            }
        }

        private IEnumerable<VendorModel> SearchVendors(string search)
        {
            // This query has no catalog condition, and StartsWith matches the name prefix only.
            var vendors = DataServiceUnitOfWork.DataAccessService.All<Vendor>().Where(x => x.VendorName.StartsWith(search) && x.Active && x.StoreID == _storeID && x.CompanyID == _companyID).Select(v => v).ToList();
            foreach (var vendor in vendors)
            {
                yield return vendor.ToVendorModel();
            }
        }
    }

    internal static class VendorExtensions
    {
        /// <summary>
        /// Copies the vendor's fields one to one. Addresses is built by mapping the Address of each
        /// VendorXAddresses link through ToAddressModel into an array.
        /// </summary>
        public static VendorModel ToVendorModel(this Vendor v)
        {
            return new VendorModel()
            {
                VendorId = v.VendorID,
                VendorName = v.VendorName,
                CustomerNumber = v.CustomerNumber,
                AvailableLimit = v.AvailableLimit,
                BackOrders = v.BackOrders,
                CreditLimit = v.CreditLimit,
                DunnBradstreetNumber = v.DunnBradstreetNumber,
                ElectronicMethodID = v.ElectronicMethodID,
                FFL = v.FFL,
                FFLExpirationDate = v.FFLExpirationDate,
                FTPAddress = v.FTPAddress,
                FTPPassword = v.FTPPassword,
                FTPUserID = v.FTPUserID,
                IsAutoOrder = v.IsAutoOrder,
                IsManufacturer = v.IsManufacturer,
                IsTransferAgent = v.IsTransferAgent,
                LeadTimeDays = v.LeadTimeDays,
                QbPtID = v.QbPtID,
                ShippingBreakMin = v.ShippingBreakMin,
                VendorAccountNumber = v.VendorAccountNumber,
                VendorNotes = v.VendorNotes,
                VendorTerms = v.VendorTerms,
                Addresses = v.VendorXAddresses.Select(vxa => vxa.Address.ToAddressModel()).ToArray(),
                VendorCode = v.VendorCode,
                ParentVendorCode = v.ParentVendorCode,
                WarehouseCode = v.WarehouseCode
            };
        }

        /// <summary>
        /// The entity's AddressPreferred flag becomes IsPreferredAddress; every other field keeps
        /// its name.
        /// </summary>
        public static AddressModel ToAddressModel(this Address a)
        {
            return new AddressModel()
            {
                Address1 = a.Address1,
                Address2 = a.Address2,
                AddressCity = a.AddressCity,
                AddressCountry = a.AddressCountry,
                AddressID = a.AddressID,
                AddressState = a.AddressState,
                AddressType = a.AddressType,
                AddressZip = a.AddressZip,
                IsPreferredAddress = a.AddressPreferred
            };
        }
    }
}
