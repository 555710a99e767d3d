/*
 * Wraps ServiceController behind IServiceController, forwarding each explicit interface member to
 * the inherited member, and adds a way to change a service's start-up type. ChangeStartUpType
 * finds the service in WMI by its ServiceName, escaped for a WQL string literal, then calls the
 * Win32_Service ChangeStartMode method on each match and turns a nonzero result code into an
 * exception. ServiceName therefore has to be set before that call.
 */
namespace AxisWrapper.Implementation
{
    using System;
    using System.ComponentModel;
    using System.ServiceProcess;
    using System.Runtime.InteropServices;
    using Interface;
    using System.Management;

    /// <summary>
    /// This class is the wrapper class for the ServiceController class
    /// </summary>
    public class ServiceControllerWrapper : ServiceController, IServiceController
    {
        /// <summary>
        /// Changes the StartUp Type of the service.
        /// </summary>
        /// <param name="serviceType">Type of the service.</param>
        public void ChangeStartUpType(ServiceStartUpType serviceType)
        {
            // Create the ManagementObject object for the service
            using (ManagementObjectSearcher managementSearcher = new ManagementObjectSearcher(
                string.Format("SELECT * FROM Win32_Service WHERE Name = '{0}'", EscapeWqlString(ServiceName))))
            using (ManagementObjectCollection managementObjects = managementSearcher.Get())
            {
                // Invoke the service's "ChangeStartMode" method to change the StartUp Type
                foreach (ManagementObject managementObject in managementObjects)
                {
                    // GetMethodParameters returns the input parameter object for ChangeStartMode,
                    // which is filled in and passed back to InvokeMethod.
                    ManagementBaseObject inParams = managementObject.GetMethodParameters("ChangeStartMode");
                    // The enum member name is sent as the mode string, so each ServiceStartUpType
                    // member name must be a start mode that ChangeStartMode accepts.
                    inParams["startmode"] = serviceType.ToString();
                    // The return value carries the result code of the change; nonzero means failure.
                    object result = managementObject.InvokeMethod("ChangeStartMode", inParams, null);
                    // A null result counts as success; a nonzero code throws inside the loop, so
                    // any later matching objects are left unchanged.
                    if (result != null && Convert.ToUInt32(result) != 0)
                    {
                        throw new InvalidOperationException(
                            string.Format("ChangeStartMode returned {0}.", result));
                    }
                }
            }
        }

        /// <summary>
        /// Backslashes are doubled before quotes are escaped; in the other order the backslash
        /// added before a quote would itself be doubled. Example: a\b'c becomes a\\b\'c. Null or
        /// empty input is returned unchanged.
        /// </summary>
        private static string EscapeWqlString(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }

            return value.Replace("\\", "\\\\").Replace("'", "\\'");
        }

        #region IServiceController implementation

        bool IServiceController.CanPauseAndContinue
        {
            get { return this.CanPauseAndContinue; }
        }

        bool IServiceController.CanShutdown
        {
            get { return this.CanShutdown; }
        }

        bool IServiceController.CanStop
        {
            get { return this.CanStop; }
        }

        /// <summary>
        /// The arrays hold plain ServiceController objects, not wrappers, so ChangeStartUpType and
        /// the interface are not available on their items.
        /// </summary>
        ServiceController[] IServiceController.DependentServices
        {
            get { return this.DependentServices; }
        }

        /// <summary>
        /// Setting DisplayName, MachineName or ServiceName points this controller at another
        /// service, and later calls act on that service.
        /// </summary>
        string IServiceController.DisplayName
        {
            get { return this.DisplayName; }
            set { this.DisplayName = value; }
        }

        string IServiceController.MachineName
        {
            get { return this.MachineName; }
            set { this.MachineName = value; }
        }

        SafeHandle IServiceController.ServiceHandle
        {
            get { return this.ServiceHandle; }
        }

        string IServiceController.ServiceName
        {
            get { return this.ServiceName; }
            set { this.ServiceName = value; }
        }

        ServiceController[] IServiceController.ServicesDependedOn
        {
            get { return this.ServicesDependedOn; }
        }

        ServiceType IServiceController.ServiceType
        {
            get { return this.ServiceType; }
        }

        /// <summary>
        /// ServiceController caches the status, so it can be stale until Refresh is called.
        /// </summary>
        ServiceControllerStatus IServiceController.Status
        {
            get { return this.Status; }
        }

        void IServiceController.Close()
        {
            this.Close();
        }

        void IServiceController.Continue()
        {
            this.Continue();
        }

        /// <summary>
        /// Custom commands must use codes from 128 to 256; ServiceController rejects lower values.
        /// </summary>
        void IServiceController.ExecuteCommand(int command)
        {
            this.ExecuteCommand(command);
        }

        void IServiceController.Pause()
        {
            this.Pause();
        }

        void IServiceController.Refresh()
        {
            this.Refresh();
        }

        void IServiceController.Start()
        {
            this.Start();
        }

        void IServiceController.Start(string[] args)
        {
            this.Start(args);
        }

        void IServiceController.Stop()
        {
            this.Stop();
        }

        void IServiceController.WaitForStatus(ServiceControllerStatus desiredStatus)
        {
            this.WaitForStatus(desiredStatus);
        }

        /// <summary>
        /// Throws System.ServiceProcess.TimeoutException if the status is not reached in time; the
        /// overload without a timeout waits indefinitely.
        /// </summary>
        void IServiceController.WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout)
        {
            this.WaitForStatus(desiredStatus, timeout);
        }

        #endregion IServiceController implementation
    }
}
