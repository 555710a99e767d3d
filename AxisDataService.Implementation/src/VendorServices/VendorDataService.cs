/*
 * Looks up vendors and the records attached to them: names, codes, the preferred address and
 * phone, electronic methods, and which vendor to use when ordering a product. Most queries read
 * through DataAccessService and keep only rows whose CompanyID and StoreID match the CompanyId and
 * StoreId inherited from DataServiceBase. The methods that start from a Vendor or Product instead
 * filter that entity's navigation collections. Methods that look up a single item return the first
 * match, or null when none is found.
 */
using System.ComponentModel.Composition;
using AxisDataService.Interfaces.VendorServices;
using TALLARIO.DataLayer.Helpers;
using System.Collections.Generic;
using System.Linq;
using TALLARIO.DataLayer;
using AxisConstantLibrary;
using AxisBaseDataService.Implementation;

namespace AxisDataService.Implementation.VendorServices
{
    using Product = TALLARIO.DataLayer.Product;
    [Export(typeof(IVendorDataService))]
    [PartCreationPolicy(System.ComponentModel.Composition.CreationPolicy.NonShared)]
    public class VendorDataService : DataServiceBase, IVendorDataService
    {
        public IList<string> GetVendorList()
        {
            // Several vendors in the same store can share a name, so Distinct returns each name
            // once.
            return DataAccessService.All<Vendor>().Where(t => t.CompanyID == CompanyId && t.StoreID == StoreId).Select(v => v.VendorName).Distinct().ToList();
        }
        public IList<string> GetVendorCodesList()
        {
            // Rows with an empty code are excluded, and codes are trimmed and lowercased before
            // Distinct, so " ABC" and "abc" come back as the single entry "abc".
            return DataAccessService.All<Vendor>().Where(t => t.CompanyID == CompanyId && t.StoreID == StoreId && t.VendorCode != "").Select(v => v.VendorCode.Trim().ToLower()).Distinct().ToList();
        }

        public Vendor GetVendor(int vendorId)
        {
            // Looked up by key alone, with no company or store check.
            return DataAccessService.GetById<Vendor>(vendorId);
        }

        public Vendor GetVendorByVendorName(string vendorName, bool ignoreActiveFlag = false)
        {
            // With ignoreActiveFlag set to true, inactive vendors can also match.
            return DataAccessService.All<Vendor>().FirstOrDefault(v => (ignoreActiveFlag || v.Active) && v.StoreID == StoreId && v.CompanyID == CompanyId && v.VendorName == vendorName);
        }

        public bool IsVendorOnActivePo(int vendorId)
        {
            // Opens its own TALLARIOEntities context, so the check is not limited to the current
            // company or store; a null IsFullyReceived counts as still open.
            return new TALLARIOEntities().PurchaseOrders.Any(x => x.Active && x.IsFullyReceived != true && x.VendorID == vendorId);
        }

        public bool IsVendorGearfire(int vendorId)
        {
            // If no Gearfire vendor exists, the null-conditional yields null, which never equals
            // an int, so the result is false.
            return GetGearfireVendor()?.VendorID == vendorId;
        }

        #region IVendorDataService
        Vendor IVendorDataService.GetFirstActiveVendor()
        {
            return DataAccessService.All<Vendor>().FirstOrDefault(n => n.Active && n.CompanyID == CompanyId && n.StoreID == StoreId);
        }
        Address IVendorDataService.GetPreferredAddress(Vendor vendor)
        {
            // Only an address that is both active and preferred is returned; otherwise the result
            // is null.
            return vendor.VendorXAddresses.Select(x => x.Address).FirstOrDefault(n => n.Active && n.AddressPreferred);
        }
        Phone IVendorDataService.GetPreferredPhoneNumber(Vendor vendor)
        {
            return vendor.VendorXPhones.Select(phone => phone.Phone).FirstOrDefault(n => n.Active && n.PhonePreferred);
        }
        ElectronicMethod IVendorDataService.GetVendorElectronicMethodByInterfaceType(Vendor vendor, InterfaceType type)
        {
            // The enum is cast to int to match the stored InterfaceType column; the first mapped
            // method wins.
            return vendor.VendorElectronicMethodTypeMaps.Where(v => v.InterfaceType == (int)type).Select(method => method.ElectronicMethod).FirstOrDefault();
        }
        ElectronicMethod IVendorDataService.GetVendorElectronicMethodByInterfaceType(Vendor vendor, InterfaceType type, ElectronicMethodType electronicMethodType)
        {
            // Also requires the mapped method's MethodType to match the requested electronic
            // method type.
            return vendor.VendorElectronicMethodTypeMaps.Where(v => v.InterfaceType == (int)type && v.ElectronicMethod.MethodType == electronicMethodType.GetHashCode()).Select(method => method.ElectronicMethod).FirstOrDefault();
        }

        Vendor IVendorDataService.GetProductAutoOrderVendor(Product product)
        {
            // IsAutoOrder is compared with true, so a null flag counts as not auto-order.
            return product.ProductVendors.Select(pv => pv.Vendor).FirstOrDefault(n => n.IsAutoOrder == true && n.CompanyID == CompanyId && n.StoreID == StoreId && n.Active);
        }
        Vendor IVendorDataService.GetProductSuggestedOrderVendor(Product product)
        {
            // The lowest VendorPriority wins. For example, active links with priorities 2 and 1
            // return the vendor whose priority is 1.
            return product.ProductVendors.Where(pv => pv.CompanyID == CompanyId && pv.StoreID == StoreId && pv.Active && pv.Vendor.Active).OrderBy(pv => pv.VendorPriority).Select(pv => pv.Vendor).FirstOrDefault();
        }

        public Vendor GetGearfireVendor()
        {
            // The name is compared against the constant ignoring case with the invariant culture.
            return DataAccessService.All<Vendor>().FirstOrDefault(n => n.Active && n.VendorName.Equals(VendorName.GEARFIRE_COMPARE_NAME, System.StringComparison.InvariantCultureIgnoreCase) && n.CompanyID == CompanyId && n.StoreID == StoreId);
        }

        #endregion
    }
}
