/*
 * Restarts two cloud data sync Windows services, AxisDataSyncToCloud and then
 * AxisDataSyncFromCloud, when the company store has API or multistore enabled.
 * RestartWindowsServices checks the store settings, then calls RestartService for each service in
 * turn; a failed restart is logged and the next service is still tried. RestartService stops a
 * running service, starts it again and splits one timeout budget across both waits, reporting
 * failure by returning false rather than throwing. Exceptions that reach RestartWindowsServices
 * itself are logged and rethrown, wrapped.
 */
namespace AxisBusinessService.Implementation.SchedulerServices
{
    using System.ComponentModel.Composition;
    using System;
    using System.ServiceProcess;
    using AxisBaseBusinessService.Implementation;
    using AxisBusinessService.Interfaces.CompanyStoreServices;
    using AxisBusinessService.Interfaces.SchedulerServices;

    [Export(typeof(IWindowsServicesMonitorService))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class WindowsServicesMonitorService : BusinessServiceBase, IWindowsServicesMonitorService
    {
        public void RestartWindowsServices()
        {
            try
            {
                // When both flags are false nothing is restarted; a warning is logged and the
                // method returns.
                var companyStoreModel = ServiceLocator.GetInstance<ICompanyStoreBusinessService>().GetCompanyStore();
                // if the store isn't a multistore or API client, this won't do anything
                if ( !companyStoreModel.IsApiEnabled && !companyStoreModel.IsMultistoreEnabled ) 
                {
                    Axis.Shared.Common.Logging.LogManager.WriteLog(
                        Axis.Shared.Common.Logging.LoggingKey.Services, 
                        Axis.Shared.Common.Logging.LogSeverityEnum.Warning, 
                        "WindowsServiceMonitor: No services to monitor, client is not an API client; job aborted");
                    return;
                }
                
                // 60000 ms is the combined budget for stopping and starting this service.
                if (!RestartService(AxisConstantLibrary.Enums.ServiceNames.AxisDataSyncToCloud.ToString(), 60000))
                {
                    Axis.Shared.Common.Logging.LogManager.WriteLog(
                        Axis.Shared.Common.Logging.LoggingKey.Services,
                        Axis.Shared.Common.Logging.LogSeverityEnum.Error,
                        "WindowsServiceMonitor: the AxisDataSyncToCloud failed to restart; see previous messages");
                }

                if (!RestartService(AxisConstantLibrary.Enums.ServiceNames.AxisDataSyncFromCloud.ToString(), 60000))
                {
                    Axis.Shared.Common.Logging.LogManager.WriteLog(
                        Axis.Shared.Common.Logging.LoggingKey.Services,
                        Axis.Shared.Common.Logging.LogSeverityEnum.Error,
                        "WindowsServiceMonitor: the AxisDataSyncFromCloud failed to restart; see previous messages");
                }

                // Logged even when one or both restarts failed, after their error entries.
                Axis.Shared.Common.Logging.LogManager.WriteLog(
                    Axis.Shared.Common.Logging.LoggingKey.Services,
                    Axis.Shared.Common.Logging.LogSeverityEnum.Information,
                    "WindowsServiceMonitor: restarting cloud services finished");
            }
            catch (Exception ex)
            {
                // ServiceController failures are caught inside RestartService, so this block
                // mainly sees failures of the store lookup.
                Axis.Shared.Common.Logging.LogManager.WriteLog(
                    Axis.Shared.Common.Logging.LoggingKey.Services,
                    Axis.Shared.Common.Logging.LogSeverityEnum.Error,
                    "WindowsServiceMonitor: Exception - " + ex.Message);
                // The original exception is kept as the inner exception, so the caller sees the
                // cause after it has been logged.
                throw new Exception("Error in windows service monitoring", ex);
            }
        }

        private bool RestartService(string serviceName, int timeoutMilliseconds)
        {
            ServiceController service = null;
            try
            {
                // TickCount readings measure how long the stop took, so the start gets only what
                // is left of the budget.
                int millisec1 = Environment.TickCount;
                TimeSpan timeout = TimeSpan.FromMilliseconds(timeoutMilliseconds);

                service = new ServiceController(serviceName);
                // A service that is stopped, or in any other state, skips the stop and goes
                // straight to Start.
                if (service.Status == ServiceControllerStatus.Running)
                {
                    service.Stop();
                    service.WaitForStatus(ServiceControllerStatus.Stopped, timeout);
                }
                // count the rest of the timeout
                int millisec2 = Environment.TickCount;
                // Remaining budget: 60000 ms with a stop that took 12000 ms leaves 48000 ms for
                // the start; when the wait runs out, WaitForStatus throws and the catch turns that
                // into false.
                timeout = TimeSpan.FromMilliseconds(timeoutMilliseconds - (millisec2 - millisec1));

                service.Start();
                service.WaitForStatus(ServiceControllerStatus.Running, timeout);
            }
            catch (Exception ex)
            {
                // Any failure, such as an unknown service name or a timed-out wait, is logged with
                // the service name and reported as false instead of thrown.
                Axis.Shared.Common.Logging.LogManager.WriteLog(
                    Axis.Shared.Common.Logging.LoggingKey.Services,
                    Axis.Shared.Common.Logging.LogSeverityEnum.Error,
                    "WindowsServiceMonitor: ServiceName: " + serviceName + " Exception: - " + ex.Message);
                
                return false;
            }
            finally
            {
                // The controller is disposed on both the success and the failure paths.
                if (service != null)
                {
                    service.Dispose();
                }
            }
            return true;
        }
    }
}
