using System.Linq;
using AxisBaseBusinessService.Implementation;
using AxisBusinessService.Implementation.KeyValueServices;
using AxisBusinessService.Interfaces.PurchaseOrderServices.Submit;
using AxisBusinessService.Model.PurchaseOrderModel;
using System;
using System.ComponentModel.Composition;
using System.Runtime.CompilerServices;

namespace AxisBusinessService.Implementation.PurchaseOrderServices
{
    [Export(typeof(IAutoOrderVendorBusinessService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    internal class AutoOrderVendorBusinessService : BusinessServiceBase, IAutoOrderVendorBusinessService
    {
        /// <summary>
        /// Created directly in the constructor, so each instance of this service has its own key
        /// value service.
        /// </summary>
        private readonly KeyValueBusinessService _keyValueBusinessService;

        #region Constant
        // Table: KeyValueLookup
        // Description key must be a unique for whatever it is storing.
        private const string AutoOrderVendorKey = "AutoOrderVendorKey";
        /// <summary>
        /// Used whenever the stored value is missing or not an integer.
        /// </summary>
        private const AutoOrderVendorKeyEnum DefaultAutoOrderVendorKey = AutoOrderVendorKeyEnum.AXIS_TEST;  //Default for safety
        private const string AutoOrderVendorDescription = "Auto Order Vendor";
        #endregion

        public AutoOrderVendorBusinessService()
        {
            _keyValueBusinessService = new KeyValueBusinessService();
        }

        #region AXIS-7024 (Get/Set AutoOrder Vendor)
        /// <summary>
        /// AXIS-7024 (Get/Set AutoOrder Vendor)
        /// Gets the current auto order vendor from key value
        /// </summary>
        public AutoOrderVendorKeyEnum GetAutoOrderVendor()
        {
            // Only the first stored value under the key is used.
            string vendor = _keyValueBusinessService.GetKeyValueLookupList(AutoOrderVendorKey).FirstOrDefault();

            if (String.IsNullOrEmpty(vendor))
            {
                // A missing value is written back as the default, so later reads find a stored
                // vendor.
                this.SetAutoOrderVendor(DefaultAutoOrderVendorKey);
                return DefaultAutoOrderVendorKey;
            }

            int value;

            // An unparseable value falls back to the default but is not rewritten; a number
            // outside the enum is cast as it stands.
            value = Int32.TryParse(vendor, out value) ? value : (int) DefaultAutoOrderVendorKey; // Defaults
            return (AutoOrderVendorKeyEnum)value;
        }

        /// <summary>
        /// AXIS-7024 (Set AutoOrder Vendor)
        /// Sets the current auto order vendor in key value
        /// </summary>
        public void SetAutoOrderVendor(AutoOrderVendorKeyEnum vendorKey)
        {
            // The enum is stored as its integer text, which is the form the getter parses back.
            _keyValueBusinessService.SetKeyValueLookup(AutoOrderVendorKey, ((int)vendorKey).ToString(), AutoOrderVendorDescription, true);
        }
        #endregion
    }
}
