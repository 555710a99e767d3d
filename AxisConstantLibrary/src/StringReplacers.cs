using System;
using System.Linq;

namespace AxisConstantLibrary
{
    /// <summary>
    /// Each method calls ToUpper on its input, so a null argument throws NullReferenceException.
    /// </summary>
    public static class StringReplacers
    {
        //Replace AutoOrder recognized values with user interface (UI) values when pulling from database DataModel
        public static string ReplaceAutoOrderUI(string autoOrder)
        {
            // Both "Y" and "A" show as "Y", and any other value such as "" shows as "N".
            if (autoOrder.ToUpper() == "Y" || autoOrder.ToUpper() == "A")
            {
                return "Y";
            }
            else
            {
                return "N";
            }
        }

        //Replace AutoOrder user interface (UI) values with recognized values when editing values to be saved to database DataModel
        public static string ReplaceAutoOrderData(string autoOrder)
        {
            // This maps the displayed "Y" to the stored "A", so a round trip through
            // ReplaceAutoOrderUI keeps the flag.
            if (autoOrder.ToUpper() == "Y" || autoOrder.ToUpper() == "A")
            {
                return "A";
            }
            else
            {
                return "N";
            }
        }

        //Replace AutoOrder user interface (UI) values with recognized values when editing values to be saved to database DataModel for Audit
        public static string ReplaceAutoOrderAudit(string autoOrder)
        {
            if (autoOrder.ToUpper() == "Y" || autoOrder.ToUpper() == "A")
            {
                return "Y";
            }
            else
            {
                // Values other than Y or A come back unchanged, with their case kept, and are not
                // forced to "N".
                return autoOrder;
            }
        }
    }
}
