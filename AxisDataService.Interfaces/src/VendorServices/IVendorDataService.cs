/*
 * Declares the vendor lookups a data service offers: vendor names and codes, single vendors by id
 * or name, contact details of a vendor, the auto-order and suggested vendors of a product, and
 * checks on open purchase orders; implementers also carry the IDataService and
 * IDataServiceInitialize contracts.
 */
using System.Collections.Generic;

using AxisBaseDataService.Interfaces;
using AxisConstantLibrary;
using TALLARIO.DataLayer;

namespace AxisDataService.Interfaces.VendorServices
{
    /// <summary>
    /// Data service contract of VendorDataService: vendor lookups/codes, Gearfire vendor, auto-order/suggested vendor of a product, vendor on open PO.
    /// </summary>
    public interface IVendorDataService : IDataService, IDataServiceInitialize
    {
        IList<string> GetVendorList();

        IList<string> GetVendorCodesList();

        Vendor GetVendor(int vendorId);

        /// <summary>
        /// ignoreActiveFlag is optional and is false when a caller leaves it out.
        /// </summary>
        Vendor GetVendorByVendorName(string vendorName, bool ignoreActiveFlag = false);

        bool IsVendorOnActivePo(int vendorId);

        bool IsVendorGearfire(int vendorId);

        Vendor GetFirstActiveVendor();

        Address GetPreferredAddress(Vendor vendor);

        Phone GetPreferredPhoneNumber(Vendor vendor);

        ElectronicMethod GetVendorElectronicMethodByInterfaceType(Vendor vendor, InterfaceType type);

        /// <summary>
        /// Takes an ElectronicMethodType on top of the vendor and interface type that the
        /// two-argument overload takes.
        /// </summary>
        ElectronicMethod GetVendorElectronicMethodByInterfaceType(Vendor vendor, InterfaceType type, ElectronicMethodType electronicMethodType);

        Vendor GetProductAutoOrderVendor(TALLARIO.DataLayer.Product product);

        Vendor GetProductSuggestedOrderVendor(TALLARIO.DataLayer.Product product);

        Vendor GetGearfireVendor();
    }
}
