/*
 * Defines the vendor choices for automatic ordering as description-and-key pairs.
 * AutoOrderVendorList.Vendors currently yields exactly one entry, whose description is read from
 * its enum through EnumDescriptionHelper.
 */
using System.Collections.Generic;
using Axis.Shared.Common.Helpers;

namespace AxisBusinessService.Model.PurchaseOrderModel
{
    public class AutoOrderVendor
    {
        public string AutoOrderVendorDescription { get; set; }
        public AutoOrderVendorKeyEnum AutoOrderVendorId { get; set; }
    }

    public static class AutoOrderVendorList
    {
        /// <summary>
        /// Expression-bodied, so every read builds a new list. Callers may add to or remove from
        /// their copy without affecting other callers.
        /// </summary>
        public static List<AutoOrderVendor> Vendors => new List<AutoOrderVendor>
        {
            new AutoOrderVendor
            {
                 AutoOrderVendorDescription = EnumDescriptionHelper.GetEnumDescription(AutoOrderVendorKeyEnum.Gearfire),
                 AutoOrderVendorId = AutoOrderVendorKeyEnum.Gearfire
            }
        };
    }
}
