/*
 * Add-on result kinds keyed by Display names. NewCustomerContractSuccess's name has no _SUCCESS
 * suffix, so match that string exactly.
 */
using System.ComponentModel.DataAnnotations;

namespace AxisCommonModel.Payware
{
    public enum PaywareAddOnResult
    {
        None,

        [Display(Name = "ADDON_CONTRACT_SUCCESS")]
        AddContractSuccess,

        [Display(Name = "ADDON_CUSTOMER_SUCCESS")]
        AddCustomerSuccess,

        [Display(Name = "ADDON_CUSTOMER_CONTRACT")]
        NewCustomerContractSuccess,

        [Display(Name = "ADDON_FAIL")]
        Failure
    }
}
