/*
 * Add-on command kinds, each paired with a Display name. EnumHelper.GetDisplayName produces that
 * string and TryParseDisplayName reads it back. None has no Display attribute, so its display name
 * is "None".
 */
using System.ComponentModel.DataAnnotations;

namespace AxisCommonModel.Payware
{
    public enum PaywareAddOnCommandType
    {
        None,

        [Display(Name = "ADDON_NEW_CONTRACT")]
        AddContract,

        [Display(Name = "ADDON_NEW_CUSTOMER")]
        AddCustomer,

        [Display(Name = "ADDON_UPDATE_CONTRACT")]
        UpdateContract,

        [Display(Name = "ADDON_UPDATE_CUSTOMER")]
        UpdateCustomer,

        [Display(Name = "ADDON_NEW_CUSTOMER_CONTRACT")]
        NewCustomerContract,

        [Display(Name = "ADDON_CANCEL_CONTRACT")]
        CancelContract
    }
}
