/*
 * Settings of the machine the program runs on.
 */
using System;

namespace Axis.Shared.Common.Helpers
{
    public class AxisApplicationSettingsHelper
    {
        /// <summary>
        /// The NetBIOS name of this computer, as stored with the per-machine settings (e.g. the
        /// payment terminal assigned to a register).
        /// </summary>
        public string GetCurrentMachineName()
        {
            return Environment.MachineName;
        }
    }
}
