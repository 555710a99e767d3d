namespace AxisWrapper.Interface
{
    using System;
    using System.Runtime.InteropServices;
    using System.ServiceProcess;

    /// <summary>
    /// The members of ServiceController behind an interface, plus a way to change a service's start
    /// mode. The implementation is AxisWrapper.Implementation.ServiceControllerWrapper.
    /// </summary>
    public interface IServiceController
    {
        bool CanPauseAndContinue { get; }

        bool CanShutdown { get; }

        bool CanStop { get; }

        ServiceController[] DependentServices { get; }

        string DisplayName { get; set; }

        string MachineName { get; set; }

        SafeHandle ServiceHandle { get; }

        string ServiceName { get; set; }

        ServiceController[] ServicesDependedOn { get; }

        ServiceType ServiceType { get; }

        ServiceControllerStatus Status { get; }

        /// <summary>
        /// Changes the StartUp Type of the service.
        /// </summary>
        /// <param name="serviceType">Type of the service.</param>
        void ChangeStartUpType(ServiceStartUpType serviceType);

        void Close();

        void Continue();

        void ExecuteCommand(int command);

        void Pause();

        void Refresh();

        void Start();

        void Start(string[] args);

        void Stop();

        void WaitForStatus(ServiceControllerStatus desiredStatus);

        void WaitForStatus(ServiceControllerStatus desiredStatus, TimeSpan timeout);
    }
}
