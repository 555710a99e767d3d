/*
 * Writes one value under HKEY_LOCAL_MACHINE and picks the method by the operating system's
 * bitness. On 64-bit Windows it opens the 64-bit registry view explicitly, so a 32-bit process
 * writes to the native key rather than the redirected one; otherwise it uses Registry.SetValue
 * with the full key path.
 */
using System;
using Microsoft.Win32;

namespace Axis.WPF.Common.Helpers
{
    /// <summary>
    /// Set registry keys in the appropriate software registry (works for both 32-bit and 64-bit Windows)
    /// </summary>
    public static class RegistryEditor
    {
        /// <summary>
        /// Force the value of a registry setting
        /// </summary>
        /// <param name="registrySubKey"></param>
        /// <param name="valueName"></param>
        /// <param name="value"></param>
        public static void SetLocalMachineRegistry(string registrySubKey, string valueName, object value)
        {
            if (Environment.Is64BitOperatingSystem)
            {
                try
                {
                    using (var local = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64))
                    { 
                        // CreateSubKey opens the key for writing or creates it when missing, as
                        // Registry.SetValue in the other branch does.
                        using (var key = local.CreateSubKey(registrySubKey))
                        {
                            key?.SetValue(valueName, value);
                            key?.Flush();
                        }
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }
            else
                Registry.SetValue(@"HKEY_LOCAL_MACHINE\" + registrySubKey, valueName, value);
        }
    }
}
