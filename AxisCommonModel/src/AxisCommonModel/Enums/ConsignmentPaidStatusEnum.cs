/*
 * Payment states of a consignment, each labelled by a Description that EnumHelper.GetDescription
 * returns.
 */
using System.ComponentModel;

namespace AxisCommonModel.Enums
{
    public enum ConsignmentPaidStatusEnum
    {
        [Description("Unpaid")]
        Unpaid,

        [Description("Register")]
        Register,

        [Description("Paid")]
        Paid
    }
}
