/*
 * Consignment states: the three payment states plus InStock and Returned, with Description labels;
 * InStock's label has a space.
 */
using System.ComponentModel;

namespace AxisCommonModel.Enums
{
    public enum ConsignmentStatusEnum
    {
        [Description("Unpaid")]
        Unpaid,
        [Description("Register")]
        Register,
        [Description("Paid")]
        Paid,
        [Description("In Stock")]
        InStock,
        [Description("Returned")]
        Returned
    }
}
