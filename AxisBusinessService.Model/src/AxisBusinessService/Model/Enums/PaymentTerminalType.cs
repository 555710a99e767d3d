/*
 * Terminal kinds; SIM is zero, the default, and displays as Legacy SIM.
 */
using System.ComponentModel;

namespace AxisBusinessService.Model.Enums
{
    public enum PaymentTerminalType
    {
        [Description("Legacy SIM")] SIM = 0,
        [Description("POINT")] POINT = 1
    }
}
